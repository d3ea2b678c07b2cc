/*
 * Flies up to count award items from this layout to endPos, then calls a Lua callback once.
 * StartAnimation starts a coroutine that waits one frame. It then collects the first count active
 * children and turns off the layout components so they stop moving the items. After stayTime it
 * starts a move tween and a scale tween on each item in turn, with the starts staggered. OnDisable
 * stops all of this, puts the items back and turns the layout on again. OnEnable must have run
 * before StartAnimation, because it creates the lists that FillItems fills.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using XLua;

namespace UnityEngine.UI
{
    public class UIAwardTipsFly : MonoBehaviour
    {
        [SerializeField]
        private Transform endPos;

        [SerializeField]
        private float endScale;

        [SerializeField]
        private AnimationCurve scaleCurve;

        [SerializeField]
        private float stayTime;

        [SerializeField]
        private float gapMoveTime;

        [SerializeField]
        private float deltaReduce;

        [SerializeField]
        private float totalTime;

        [SerializeField]
        private AnimationCurve moveCurve;

        private List<Transform> _items;
        private GridLayoutGroup _gridLayoutGroup;
        private ContentSizeFitter _contentSizeFitter;
        /// <summary>
        /// Held until the run finishes, and cleared on disable so that a run which was cut short
        /// never calls it.
        /// </summary>
        private LuaFunction _finishCallback;
        private Dictionary<string, Vector3> _itemPos;
        private Vector3 _endScaleVector;
        private Vector3 _initScale;

        private float _gapTime;
        private int _awardCount;
        private int _childCount;

        private void OnEnable()
        {
            _gridLayoutGroup = GetComponent<GridLayoutGroup>();
            _contentSizeFitter = GetComponent<ContentSizeFitter>();
            _items = new List<Transform>();
            _itemPos = new Dictionary<string, Vector3>();
            // endScale applies to x and y only; z stays 1.
            _endScaleVector = new Vector3(endScale, endScale, 1f);
        }

        public void StartAnimation(int count, LuaFunction callback)
        {
            _awardCount = count;
            _finishCallback = callback;
            StartCoroutine(PlayAnimation());
        }

        private IEnumerator PlayAnimation()
        {
            // One frame for the layout to place the awards, then it lets go of them so they can fly.
            yield return null;
            // When count is 0 or no child is active, the loop below is skipped, and the callback
            // still comes after stayTime plus totalTime.
            FillItems();
            if (_gridLayoutGroup != null)
            {
                _gridLayoutGroup.enabled = false;
            }
            if (_contentSizeFitter != null)
            {
                _contentSizeFitter.enabled = false;
            }
            yield return new WaitForSeconds(stayTime);
            // Each award leaves gapTime after the one before, the gap shrinking by deltaReduce each time.
            _gapTime = gapMoveTime;
            // For example, with gapMoveTime 0.3, deltaReduce 0.1 and four items, they start at 0,
            // 0.3, 0.5 and 0.6 seconds.
            for (int i = 0; i < _childCount; i++)
            {
                // SetLink ties each tween's lifetime to this object.
                _items[i].DOMove(endPos.position, totalTime).SetEase(moveCurve).SetLink(gameObject);
                _items[i].DOScale(_endScaleVector, totalTime).SetEase(scaleCurve).SetLink(gameObject);
                if (i < _childCount - 1)
                {
                    yield return new WaitForSeconds(_gapTime);
                    _gapTime = Mathf.Max(0f, _gapTime - deltaReduce);
                }
            }
            // Waits long enough for the last tween, started most recently, to end before
            // finishing.
            yield return new WaitForSeconds(totalTime);
            OnAnimationFinish();
        }

        private void FillItems()
        {
            _items.Clear();
            _itemPos.Clear();
            // The first count active children are the awards.
            foreach (Transform child in transform)
            {
                // Counting stops at count, so any later active children stay where they are.
                if (_items.Count < _awardCount && child.gameObject.activeSelf)
                {
                    _items.Add(child);
                    // Keyed by name, so items that share a name are restored to the last one's
                    // position.
                    _itemPos[child.name] = child.localPosition;
                    // One scale is kept, read from the last item collected, and OnDisable applies
                    // it to every item.
                    _initScale = child.localScale;
                }
            }
            _childCount = _items.Count;
        }

        private void OnDisable()
        {
            StopAllCoroutines();
            // The awards go back to their places and size, and the layout takes them again.
            foreach (Transform item in _items)
            {
                item.DOKill();
                if (_itemPos.TryGetValue(item.name, out Vector3 pos))
                {
                    item.localPosition = pos;
                }
                item.localScale = _initScale;
            }
            if (_gridLayoutGroup != null)
            {
                _gridLayoutGroup.enabled = true;
            }
            if (_contentSizeFitter != null)
            {
                _contentSizeFitter.enabled = true;
            }
            _finishCallback = null;
        }

        private void OnAnimationFinish()
        {
            // The callback is cleared before it is called, so it runs at most once per
            // StartAnimation.
            LuaFunction callback = _finishCallback;
            _finishCallback = null;
            if (callback != null)
            {
                callback.Call();
            }
        }
    }
}
