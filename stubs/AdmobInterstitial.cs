// Stand-in for the AdMob plug-in's AdmobInterstitial component, so that AddComponent("AdmobInterstitial") finds a class.
// It shows no ad.
public class AdmobInterstitial : UnityEngine.MonoBehaviour
{
}
