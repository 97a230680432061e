// Stand-in for DOTween's namespace, which is imported and not used.
namespace DG.Tweening;
