// Stand in for Unity's UI and DOTween, which the script only names.
namespace UnityEngine.UI { }
namespace DG.Tweening { }
