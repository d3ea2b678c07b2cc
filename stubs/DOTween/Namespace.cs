// Stand-in for DOTween: its namespace, which data classes import without using a type of it.
namespace DG.Tweening { }
