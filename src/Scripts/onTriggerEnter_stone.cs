/*
 * The collision handler is empty, so attaching this component changes no behaviour.
 */
using System;
using UnityEngine;
[Serializable]
public class onTriggerEnter_stone : MonoBehaviour {
    public virtual void OnCollisionEnter(Collision col) {
    }
}
