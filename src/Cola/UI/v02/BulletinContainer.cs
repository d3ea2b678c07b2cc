/*
 * Lays out a bulletin as a stack of child blocks under this UI object: text blocks shown by
 * RichTxt, and image blocks used both for dividers and for pictures. ShowByContent cuts a notice
 * at each hr tag into text pieces of at most 255 characters, with a divider block between them,
 * and each insert or removal keeps an item's list index equal to its child's sibling index.
 * Removed blocks return their components to pools that later inserts draw from before
 * instantiating prefabs, and return their items to an item pool that AddDiv uses. ShowByUrl
 * fetches a JSON notice list into parallel title and content lists and reports -1, 0 or 1 through
 * a callback, while image blocks download their sprites one at a time through a queue driven by
 * coroutine callbacks. Awake must run before the other members, since it creates the lists and
 * pools they use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine.Networking;
using Seasun.tc.RichTxt;

namespace Cola.UI.v02
{
    /// <summary>
    /// One block of a bulletin: its kind, its alignment, its content and the single component that
    /// shows it (a RichTxt for text, an Image otherwise).
    /// </summary>
    [Serializable]
    public class BulletinItem
    {
        [SerializeField] 
        private RichTxt textComponent;
        [SerializeField] 
        private Image imageComponent;

        public BulletinDivType divType;
        public BulletinAlignment alignment;
        /// <summary>
        /// Holds the text for a text block, the URL for a downloaded image block and the hr mark
        /// for a divider; for an image built from a sprite it starts empty, and the flip callback
        /// sets it to empty again.
        /// </summary>
        public string content;
        /// <summary>
        /// 不序列化
        /// </summary>
        [NonSerialized] 
        public RectTransform rectTransform;
        
        /// <summary>
        /// Called before an item is pooled and after it is inserted, but it changes nothing, so any
        /// field a later use does not overwrite keeps its old value.
        /// </summary>
        public void Reset()
        {
            //nothing to do
        }

        public RichTxt TextComponent 
        {
            get => textComponent;
            set => textComponent = value;
        }

        public Image ImageComponent 
        {
            get => imageComponent;
            set => imageComponent = value;
        }
    }

    public class BulletinContainer : UIBehaviour
    {
        /// <summary>
        /// One pending image download. Entries come from and return to downloadInfoPool, so the
        /// same object is reused for later URLs.
        /// </summary>
        internal class BulletinDownloadImageInfo
        {
            public string                url;
            public Image                 imageComponent;
            public Action<bool>          completedCallback;
        }
        
        internal enum DivPropertyType
        {
            TypeProperty,
            AlignmentProperty,
            ContentProperty
        }
        
        /// <summary>
        /// The parsed shape of the HTTP answer, e.g. {"code":0,"msg":{"data":[{"notice":"..."}]}};
        /// only msg.data[].notice reaches the notice lists.
        /// </summary>
        [Serializable]
        internal class BulletinJson
        {
            public int code;
            public BulletinJsonMsg msg;
        }

        [Serializable]
        internal class BulletinJsonArrayItemContent
        {
            public string notice;
        }

        [Serializable]
        internal class BulletinJsonMsg
        {
            public BulletinJsonArrayItemContent[] data;
            
            public List<string> ToStringList()
            {
                // Returns null, not an empty list, when the JSON has no data array; callers take
                // null as a failed answer and an empty list as one with no notices.
                if (data == null) return default;
                var list = new List<string>(data.Length);
                foreach (var t in data)
                {
                    list.Add(t.notice);
                }
                return list;
            }
        }
        
        /// <summary>
        /// The base pool's Pop and Peek return default (null for reference types) when it is empty,
        /// so callers must be ready to create the object themselves.
        /// </summary>
        internal class BulletinPoolBase<T>
        {
            protected int nMax;
            protected Queue<T> poolQueue;

            /// <summary>
            /// A value of zero or below makes Push fall back to DEFINE_POOL_SIZE as the cap.
            /// </summary>
            public virtual void SetMax(int value)
            {
                this.nMax = value;
            }
            
            public virtual T Pop()
            {
                // The pattern check also covers a pool that has never been pushed to, whose queue
                // is still null.
                return this.poolQueue is { Count: > 0 } ? this.poolQueue.Dequeue() : default;
            }

            public virtual void Push(T value)
            {
                // The base class has no constructor, so the queue is created on the first Push.
                this.poolQueue ??= new Queue<T>();
                // A pool made without a size keeps the default number; past it a value is dropped.
                if (this.poolQueue.Count < (this.nMax > 0 ? this.nMax : DEFINE_POOL_SIZE))
                    this.poolQueue.Enqueue(value);
            }
            
            public virtual T Peek()
            {
                return this.poolQueue is { Count: > 0 } ? this.poolQueue.Peek() : default;
            }
            
            public virtual void Clear()
            {
                this.poolQueue?.Clear();
            }
        }
        
        /// <summary>
        /// A pool whose Pop creates a new object instead of returning default, which lets callers
        /// use the result without a null check.
        /// </summary>
        internal class EnabledNewPool<T> : BulletinPoolBase<T> where T : new()
        {
            protected bool bEnabledNew = false;
            public EnabledNewPool(int nMax)
            {
                // Sizes from 1 to 510 are kept (0x1FF is 511 and the bound is exclusive); anything
                // else, e.g. 0 or 600, becomes 20.
                this.nMax = nMax is > 0 and < 0x1FF ? nMax : DEFINE_POOL_SIZE;
                this.poolQueue = new Queue<T>();
            }

            public override T Pop()
            {
                // bEnabledNew is false unless something sets it, so Pop normally reuses a queued
                // object and only creates one when the queue is empty.
                return this.bEnabledNew ? new T() : this.poolQueue.Count == 0 ? new T() : this.poolQueue.Dequeue();
            }
        }

        // 超时时间
        private const float DEFINE_GET_HTTP_TIMEOUT       = 5F;
        /// <summary>
        /// Both timeouts are truncated to whole seconds when they are given to
        /// UnityWebRequest.timeout, which takes an int.
        /// </summary>
        private const float DEFINE_GET_HTTP_IMAGE_TIMEOUT = 5F;
        // 对象池大小
        private const int DEFINE_POOL_SIZE             = 20;
        // 字体默认大小
        private const int DEFINE_TEXT_FONT_DEFAULT_SIZE = 24;
        // div属性标记
        private const string DEFINE_ALIGN_MARK = "align=";
        // 脚下划线标记
        private const string DEFINE_HR_MARK = "<hr/>";
        // div属性分段标记
        private const string DEFINE_PART_MARK      = "<br>";
        private const string DEFINE_ANTI_PART_MARK = "<\\br>";
        // 常用属性字符
        private const string DEFINE_ALIGN_CENTER = "center";
        private const string DEFINE_ALIGN_LEFT   = "left";
        private const string DEFINE_ALIGN_RIGHT  = "right";
        
        private static readonly Regex s_TextRegex = new Regex(@"<div.*?align\u003d""([^""\]]+)"".*?>([^""\]]+)</div>");
        /// <summary>
        /// Group 1 captures the quoted src value of an img tag, up to the first closing quote.
        /// </summary>
        private static readonly Regex s_ImgRegex  = new Regex(@"<img.*?src\u003d""([^""\]]+)"".*?>");
        /// <summary>
        /// Lazily matches "&lt;hr" up to the first '&gt;', so both "&lt;hr/&gt;" and "&lt;hr
        /// style=x&gt;" count as one divider.
        /// </summary>
        private static readonly Regex s_LineRegex = new Regex(@"<hr.*?>");

        /// <summary>
        /// True from the start of a download until the queue empties; __DownloadImage starts the
        /// download chain only while this is false.
        /// </summary>
        private bool                                                      bImageDownloading;
        private Coroutine                                                 coroutineDownloadImage;
        protected static readonly StringBuilder                           s_TextBuilder = new StringBuilder();
        private Coroutine                                                 coroutineGetHttpUrl;
        /// <summary>
        /// The head entry is the download in progress; it stays queued until its completion
        /// callback removes it.
        /// </summary>
        private Queue<BulletinDownloadImageInfo>                          downloadQueue;
        private EnabledNewPool<BulletinItem>                              itemPool;
        private EnabledNewPool<BulletinDownloadImageInfo>                 downloadInfoPool;
        private BulletinPoolBase<Image>                                   imageComPool;
        private BulletinPoolBase<RichTxt>                                 textComPool;
        /// <summary>
        /// contentList and titleList run in parallel by index; a successful ShowByUrl replaces both
        /// with new lists, so a list fetched earlier through BulletinContentList or
        /// BulletinTitleList is not updated.
        /// </summary>
        private List<string>                                              contentList;
        private List<string>                                              titleList;
        private UnityEvent<string>                                        m_OnHrefClick;
        public  string                                                    textFontName;
        public  Color                                                     textColor;
        /// <summary>
        /// Index i in this list matches the sibling index of the block's component, because every
        /// shown block sits before all hidden pooled children.
        /// </summary>
        [SerializeField] 
        protected List<BulletinItem> currentBulletinItemList;
        
        public UnityEvent<string> onHrefClick
        {
            // Created on first access, so listeners can be added before anything has been
            // assigned.
            get => m_OnHrefClick ??= new UnityEvent<string>();
            set => m_OnHrefClick = value;
        }

        /// <summary>
        /// Forwards a clicked link to every listener of onHrefClick.
        /// </summary>
        private void SetHref(string link)
        {
            onHrefClick.Invoke(link);
        }

        public List<string> BulletinContentList => contentList;

        public List<string> BulletinTitleList => titleList;
        
        /// <summary>
        /// 清理公告数据
        /// </summary>
        public void ClearBulletin()
        {
            // Drops the stored notices as well as the shown blocks; ClearDiv then pools the blocks
            // and rebuilds the layout.
            this.contentList.Clear();
            this.titleList.Clear();
            ClearDiv();
        }

        /// <summary>
        /// 增加公告数据
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        public void AddBulletin(string title, string content)
        {
            // Stores the notice only; nothing is shown until ShowByIndex is called with its index.
            this.contentList.Add(content);
            this.titleList.Add(title);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Awake()
        {
            // Every public method reads these lists and pools, so none of them works before Awake
            // has run.
            this.contentList = new List<string>();
            this.titleList = new List<string>();
            this.downloadQueue = new Queue<BulletinDownloadImageInfo>();

            this.downloadInfoPool = new EnabledNewPool<BulletinDownloadImageInfo>(DEFINE_POOL_SIZE);
            this.itemPool = new EnabledNewPool<BulletinItem>(DEFINE_POOL_SIZE);
            this.imageComPool = new BulletinPoolBase<Image>();
            this.textComPool = new BulletinPoolBase<RichTxt>();
        }

        protected override void OnDestroy()
        {
            // Hides the blocks and returns them to the pools; nothing is destroyed here.
            __ClearDivData();
        }

        /// <summary>
        /// 公告公共接口 - 显示HTTP数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="GetHttpFinishCallback">请求完回调，-1：代表异常、0：代表成功读取、1：代表读取到0条数据</param>
        public void ShowByUrl(string url, Action<int> GetHttpFinishCallback)
        {
            // Only one content request runs at a time; once a request is stopped, its callback
            // never fires.
            if (this.coroutineGetHttpUrl != null)
            {
                StopCoroutine(this.coroutineGetHttpUrl);
                this.coroutineGetHttpUrl = null;
            }
            
            // 执行新的请求
            this.coroutineGetHttpUrl = StartCoroutine(__HttpGetContent(url, GetHttpFinishCallback));
        }

        /// <summary>
        /// 公告公共接口 - 按下标找本地配置公告
        /// </summary>
        /// <param name="index"></param>
        public void ShowByIndex(int index)
        {
            // An index outside contentList throws here, before ShowByContent's try block can catch
            // it.
            ShowByContent(this.contentList[index]);
        }

        /// <summary>
        /// 公告公共接口 - 新 显示内容
        /// </summary>
        /// <param name="content"></param>
        public void ShowByContent(string content)
        {
            // Each piece of text before an hr tag is trimmed and cut into blocks of at most 255
            // characters, with a divider after each piece; every insert rebuilds the layout, and
            // if an exception occurs, the blocks inserted so far stay.
            try
            {
                // Removes the previous blocks first, so the new ones are appended from index 0 in
                // order.
                __ClearDivData();

                // 解析公告->赋值->打包Div
                var matches = s_LineRegex.Matches(content);
                // 上一次分割坐标
                int intervalIndex = 0;
                // 分割下划线
                for (int i = 0; i < matches.Count; i++)
                {
                    // 分割左部文本
                    var strLeft = content.Substring(intervalIndex, matches[i].Index - intervalIndex);
                    // 清除左部首尾的换行
                    strLeft = $"{strLeft.Trim()}";
                    // 单次检测视为块，插入
                    for (int j = 0; j <= strLeft.Length / 0xFF; j++)
                    {
                        // 当文本块首或文本块尾被截半的时候，必须两端都满足既定文本块全长才行
                        if (j == 0 && strLeft.Length <= 0xFF)
                        {
                            InsertDiv(this.currentBulletinItemList.Count, strLeft);
                        }
                        else if (j != 0 && strLeft.Length <= j * 0xFF + strLeft.Length % 0xFF)
                        {
                            // Worked example with 600 characters: j=0 inserts 0..254, j=1 inserts
                            // 255..509, and at j=2 the check 600 <= 510 + 90 holds, so this
                            // inserts the last 90 characters.
                            InsertDiv(this.currentBulletinItemList.Count, strLeft.Substring(j * 0xFF, strLeft.Length % 0xFF));
                            // Cutting strLeft to j*255 characters also ends the loop, because the
                            // bound strLeft.Length / 0xFF is read again on each pass and now
                            // equals j.
                            strLeft = strLeft.Substring(0, j * 0xFF);
                        }
                        else
                        {
                            InsertDiv(this.currentBulletinItemList.Count, strLeft.Substring(j * 0xFF, 0xFF));
                        }
                    }
                    // 记录上一次的分割下划线坐标
                    intervalIndex = matches[i].Index + matches[i].Length;
                    // 插入下划线Div
                    InsertDiv(this.currentBulletinItemList.Count, DEFINE_HR_MARK , BulletinAlignment.Left, BulletinDivType.DivHr);
                }
                // 补充剩余的文本块
                string strRest = content.Substring(Math.Min(content.Length, intervalIndex));
                // The trailing text is not trimmed. Empty content still gives one pass with j=0,
                // which inserts a single empty text block.
                for (int j = 0; j <= strRest.Length / 0xFF; j++)
                {
                    if (j == 0 && strRest.Length <= 0xFF)
                    {
                        InsertDiv(this.currentBulletinItemList.Count, strRest);
                    }
                    else if (j != 0 && strRest.Length <= j * 0xFF + strRest.Length % 0xFF)
                    {
                        // With 300 characters: j=0 inserts 0..254, then at j=1 the check 300 <=
                        // 255 + 45 holds, so this inserts the 45 characters that remain.
                        InsertDiv(this.currentBulletinItemList.Count, strRest.Substring(j * 0xFF, strRest.Length - j * 0xFF));
                    }
                    else
                    {
                        InsertDiv(this.currentBulletinItemList.Count, strRest.Substring(j * 0xFF, 0xFF));
                    }
                }
            }
            catch (Exception exception)
            {
                // The failure is only logged; callers get no signal and the view keeps whatever
                // was built before the exception.
                Debug.LogWarning(exception);
            }
        }
        
        /// <summary>
        /// 公告公共接口 - 增加Div块
        /// </summary>
        /// <param name="content">文本内容</param>
        /// <param name="alignment">对齐方式</param>
        /// <param name="type">类型</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void AddDiv(string content, BulletinAlignment alignment = BulletinAlignment.Left, BulletinDivType type = BulletinDivType.DivText)
        {
            // Image blocks added here are always left aligned; AddImageDiv takes an alignment.
            if (type == BulletinDivType.DivImage && alignment != BulletinAlignment.Left)
                throw new ArgumentOutOfRangeException($"{type.ToString()} must use 【BulletinAlignment.Left】, please use 【AddImageDiv】");

            // AddDiv puts the block after the others with a component of its own, as InsertDiv
            // does, but does not rebuild.
            var item = this.itemPool.Pop();
            // Here the item comes from itemPool, whereas __InsertDiv creates a new BulletinItem.
            item.content = content;
            item.alignment = alignment;
            item.divType = type;
            if (type == BulletinDivType.DivText)
            {
                item.TextComponent = __AddTextChild(this.transform);
                // A sibling index equal to the current count puts the block after the shown blocks
                // and before any hidden pooled children.
                item.TextComponent.transform.SetSiblingIndex(this.currentBulletinItemList.Count);
                item.TextComponent.SetText(content);
            }
            else
            {
                item.ImageComponent = __AddImageChild(this.transform);
                item.ImageComponent.transform.SetSiblingIndex(this.currentBulletinItemList.Count);
                // Only DivImage blocks download anything; another non-text type, such as a
                // divider, gets an Image with no download.
                if (type == BulletinDivType.DivImage)
                    __DownloadImage(content, item.ImageComponent, null);
            }
            // The item is added after its component is placed, so the count used for the sibling
            // index above equals this item's list index.
            this.currentBulletinItemList.Add(item);
        }

        /// <summary>
        /// 公告公共接口 - 增加图片Div
        /// </summary>
        /// <param name="alignment"></param>
        /// <param name="sprite"></param>
        public void AddImageDiv(BulletinAlignment alignment, Sprite sprite)
        {
            // The block's image flips in from a holder of the sprite, which then goes to the pool.
            var holder = __AddImageChild(this.transform);
            holder.sprite = sprite;
            // Passing a Component selects the overload that flips the sprite in and then rebuilds
            // the layout.
            __InsertDiv(this.currentBulletinItemList.Count, BulletinDivType.DivImage, alignment, string.Empty, holder);
            // The flip has already received holder.sprite as an argument when StartCoroutine was
            // called, so clearing the holder here does not affect it.
            holder.sprite = null;
            holder.gameObject.SetActive(false);
            this.imageComPool.Push(holder);
        }

        /// <summary>
        /// 公告公共接口 - 重新构建
        /// </summary>
        public void Rebuild()
        {
            // 重新以此布局
            __Rebuild();
        }

        /// <summary>
        /// 公告公共接口 - 插入Div
        /// </summary>
        /// <param name="index"></param>
        /// <param name="content"></param>
        /// <param name="align"></param>
        /// <param name="type"></param>
        public void InsertDiv(int index, string content, BulletinAlignment align = BulletinAlignment.Left, BulletinDivType type = BulletinDivType.DivText)
        {
            // The index may range from 0 to the current count; anything outside that makes
            // List.Insert throw.
            __InsertDiv(index, type, align, content);
        }

        /// <summary>
        /// 公告公共接口 - 移除Div
        /// </summary>
        /// <param name="index"></param>
        public void RemoveDiv(int index)
        {
            // An index out of range is ignored, because the bool result is dropped; the layout is
            // not rebuilt.
            __PushItemToPool(index);
        }

        /// <summary>
        /// 公告公共接口 - 清理
        /// </summary>
        public void ClearDiv()
        {
            __ClearDivData();
            
            // 重新以此布局
            __Rebuild();
        }

        /// <summary>
        /// 清理实例
        /// </summary>
        private void __ClearDivData()
        {
            // Going from the last item down means that RemoveAt never shifts an item this loop has
            // yet to visit.
            var length = this.currentBulletinItemList.Count;
            for (var i = length - 1; i >= 0; i--)
            {
                __PushItemToPool(i);
            }
        }

        /// <summary>
        /// 清理文本并弹出
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool __PushItemToPool(int index)
        {
            // Returns false on a bad index without changing anything.
            if (index >= this.currentBulletinItemList.Count || index < 0)
                return false;

            var o = this.currentBulletinItemList[index];
            if (o.divType == BulletinDivType.DivText)
            {
                // Text is cleared and the sprite reference dropped before pooling, so a reused
                // component shows nothing from its previous block. A pooled block is hidden and
                // kept behind the shown ones, so their sibling places stay their indices.
                o.TextComponent.Clear();
                o.TextComponent.gameObject.SetActive(false);
                o.TextComponent.transform.SetAsLastSibling();
                this.textComPool.Push(o.TextComponent);
            }
            else
            {
                o.ImageComponent.sprite = null;
                o.ImageComponent.gameObject.SetActive(false);
                o.ImageComponent.transform.SetAsLastSibling();
                this.imageComPool.Push(o.ImageComponent);
            }

            // The item leaves the list only after its component is pooled, so o is still valid for
            // the steps above.
            this.currentBulletinItemList.RemoveAt(index);
            
            o.Reset();
            // Goes back to itemPool, from which only AddDiv draws; once 20 items are queued,
            // further ones are dropped.
            this.itemPool.Push(o);
            
            return true;
        }

        /// <summary>
        /// 插入Div
        /// </summary>
        /// <param name="index"></param>
        /// <param name="divType"></param>
        /// <param name="alignment"></param>
        /// <param name="content"></param>
        private void __InsertDiv(int index, BulletinDivType divType, BulletinAlignment alignment, string content)
        {
            // Forwards to the overload with a rebuild flag and no component, asking it to rebuild.
            __InsertDiv(index, divType, alignment, content, true);
        }

        /// <summary>
        /// 插入Div
        /// </summary>
        /// <param name="index"></param>
        /// <param name="divType"></param>
        /// <param name="alignment"></param>
        /// <param name="content"></param>
        /// <param name="isNeedRebuild"></param>
        private void __InsertDiv(int index, BulletinDivType divType, BulletinAlignment alignment, string content, bool isNeedRebuild = true)
        {
            // A new item is created instead of one taken from itemPool.
            this.currentBulletinItemList.Insert(index, new BulletinItem());

            var item = this.currentBulletinItemList[index];
            item.Reset();
            item.divType = divType;
            item.alignment = alignment;
            item.content = content;

            if (divType == BulletinDivType.DivText)
            {
                item.TextComponent = __AddTextChild(this.transform);
                // Placing the child at the same index keeps the list order and the child order
                // aligned, which __PushItemToPool relies on.
                item.TextComponent.transform.SetSiblingIndex(index);
                item.TextComponent.SetText(content);
            }
            else
            {
                item.ImageComponent = __AddImageChild(this.transform);
                item.ImageComponent.transform.SetSiblingIndex(index);
                // An image block's content is its URL, queued; the block keeps its slot while the
                // sprite arrives later. A divider is an image without one.
                if (divType == BulletinDivType.DivImage)
                    __DownloadImage(content, item.ImageComponent, success =>
                    {
                    });
            }
            
            // With a rebuild, the layout is up to date as soon as this method returns; AddDiv
            // skips this step.
            if(isNeedRebuild)
                Rebuild();
        }
        
        /// <summary>
        /// 插入Div
        /// </summary>
        /// <param name="index"></param>
        /// <param name="divType"></param>
        /// <param name="alignment"></param>
        /// <param name="content"></param>
        /// <param name="component"></param>
        private void __InsertDiv(int index, BulletinDivType divType, BulletinAlignment alignment, string content, [Optional] UnityEngine.Component component)
        {
            // Forwards to the full overload and asks it to rebuild.
            __InsertDiv(index, divType, alignment, content, component, true);
        }
        
        /// <summary>
        /// 插入Div
        /// </summary>
        /// <param name="index"></param>
        /// <param name="divType"></param>
        /// <param name="alignment"></param>
        /// <param name="content"></param>
        /// <param name="component"></param>
        /// <param name="isNeedRebuild"></param>
        private void __InsertDiv(int index, BulletinDivType divType, BulletinAlignment alignment, string content, Component component, bool isNeedRebuild)
        {
            this.currentBulletinItemList.Insert(index, new BulletinItem());

            var item = this.currentBulletinItemList[index];
            item.Reset();
            item.divType = divType;
            item.alignment = alignment;
            item.content = content;

            if (divType == BulletinDivType.DivText)
            {
                item.TextComponent = __AddTextChild(this.transform);
                item.TextComponent.transform.SetSiblingIndex(index);
                item.TextComponent.SetText(content);
            }
            else
            {
                item.ImageComponent = __AddImageChild(this.transform);
                item.ImageComponent.transform.SetSiblingIndex(index);
                // The component must be an Image, or the cast throws; its sprite is passed to
                // DoFlip2Sprite with 0.2F and a callback that sets the block's content to empty.
                StartCoroutine(item.ImageComponent.transform.DoFlip2Sprite(((Image)component).sprite, .2F, () => item.content = string.Empty));
            }
            
            if(isNeedRebuild)
                Rebuild();
        }

        /// <summary>
        /// 重新构建
        /// </summary>
        private void __Rebuild()
        {
            // 重新构建
            LayoutRebuilder.ForceRebuildLayoutImmediate(this.transform as RectTransform);
        }

        /// <summary>
        /// 新建文本
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private RichTxt __AddTextChild(Transform parent)
        {
            // Reuses a hidden pooled RichTxt if one is queued; otherwise a new one is made from
            // the prefab.
            var o = this.textComPool.Pop();
            if (o == null)
            {
                // Instantiating under the parent puts the new text object straight into the
                // container's hierarchy.
                GameObject richTxt = Instantiate(CutoutAssets.Instance.richTxtPrefab, parent);
                o = richTxt.GetComponent<RichTxt>();
                // Set only on newly created objects; a pooled RichTxt keeps the value from when it
                // was made.
                o.forceMeshUpdate = true;
            }

            // A pooled component is normally already a child of this transform, so this call
            // mainly matters for a new or moved object.
            o.transform.SetParent(parent);
            o.gameObject.SetActive(true);

            return o;
        }

        /// <summary>
        /// 新建图片
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private Image __AddImageChild(Transform parent)
        {
            var o = this.imageComPool.Pop();
            // 'is null' checks the reference only, unlike Unity's overloaded == used for text,
            // which also reports destroyed objects as null.
            if (o is null)
            {
                GameObject imageGo = Instantiate(CutoutAssets.Instance.imagePrefab, parent);
                o = imageGo.GetComponent<Image>();
            }
            
            o.transform.SetParent(parent);
            o.gameObject.SetActive(true);
            
            return o;
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="url"></param>
        /// <param name="imageComponent"></param>
        /// <param name="completedCallback"></param>
        private void __DownloadImage(string url, Image imageComponent, Action<bool> completedCallback)
        {
            // downloadInfoPool.Pop returns a new entry when its queue is empty, so the fields can
            // be set without a check.
            var info = this.downloadInfoPool.Pop();
            info.url = url;
            info.imageComponent = imageComponent;
            info.completedCallback = completedCallback;
            this.downloadQueue.Enqueue(info);

            // When a download is already running, the new entry only waits in the queue; the
            // running chain picks it up after the head finishes.
            if (!this.bImageDownloading)
            {
                __PerformNextDownload();   
            }
        }

        /// <summary>
        /// 执行下载图片
        /// </summary>
        private void __PerformNextDownload()
        {
            // With an empty queue, the flag and the coroutine handle are reset so that the next
            // __DownloadImage starts again.
            if (this.downloadQueue.Count != 0)
            {
                bImageDownloading = true;
                // The head is only peeked, so the queue stays non-empty while its download runs.
                var info = this.downloadQueue.Peek();
                if (info is null) return;
                // The completion callback drives the chain: it removes the finished head, reports
                // the result, pools the entry, and either starts the next download or marks the
                // queue idle.
                this.coroutineDownloadImage = StartCoroutine(__HttpGetTexture(info.url, info.imageComponent, success =>
                {
                    this.downloadQueue.Dequeue();
                    info.completedCallback?.Invoke(success);
                    // The pooled entry still holds its URL, Image and callback until it is popped
                    // and overwritten.
                    this.downloadInfoPool.Push(info);
                    if (this.downloadQueue.Count > 0)
                    {
                        __PerformNextDownload();
                    }
                    else
                    {
                        bImageDownloading = false;
                        coroutineDownloadImage = null;
                    }
                }));   
            }
            else
            {
                bImageDownloading = false;
                coroutineDownloadImage = null;
            }
        }

        /// <summary>
        /// HTTP 下载完成
        /// </summary>
        private void __OnWebRequestCompleted()
        {
            // Clears the handle so that a later ShowByUrl has no finished coroutine left to stop.
            coroutineGetHttpUrl = null;
        }

        /// <summary>
        /// HTTP GET获得 TEXTURE
        /// </summary>
        /// <param name="url"></param>
        /// <param name="imageCom"></param>
        /// <param name="completedCallback"></param>
        /// <returns></returns>
        private IEnumerator __HttpGetTexture(string url, Image imageCom, Action<bool> completedCallback)
        {
            var uwr = UnityWebRequestTexture.GetTexture(url);
            uwr.SetRequestHeader("content-type", "text/plain;charset=utf-8");
            // The 5F constant becomes a timeout of 5 seconds.
            uwr.timeout = (int)DEFINE_GET_HTTP_IMAGE_TIMEOUT;
            yield return uwr.SendWebRequest();

            // On failure, the Image keeps whatever sprite it had, and the callback receives false.
            if (uwr.result == UnityWebRequest.Result.Success)
            {
                var textureData = DownloadHandlerTexture.GetContent(uwr);
                // The sprite covers the whole texture with its pivot at the center and 5 pixels
                // per unit, e.g. a 200x100 texture gives Rect(0, 0, 200, 100).
                imageCom.sprite = Sprite.Create(textureData, new Rect(0F, 0F, textureData.width, textureData.height), new Vector2(0.5F, 0.5F), 5F);
                // Resizes the Image to match the new sprite, so the layout rebuild after insert
                // sees its real size.
                imageCom.SetNativeSize();
                this.coroutineDownloadImage = null;
                completedCallback?.Invoke(true);
            }
            else
            {
                this.coroutineDownloadImage = null;
                completedCallback?.Invoke(false);
            }
        }
        
        /// <summary>
        /// HTTP GET
        /// </summary>
        /// <param name="url"></param>
        /// <param name="GetHttpFinishCallback">请求完回调，-1：代表异常、0：代表成功读取、1：代表读取到0条数据</param>
        /// <returns></returns>
        private IEnumerator __HttpGetContent(string url, Action<int> GetHttpFinishCallback)
        {
            var uwr = UnityWebRequest.Get(url);
            uwr.SetRequestHeader("content-type", "text/plain;charset=utf-8");
            uwr.timeout = (int)DEFINE_GET_HTTP_TIMEOUT;
            yield return uwr.SendWebRequest();

            // Only a successful answer is parsed. Null-conditional access makes a missing msg or
            // data yield null instead of throwing.
            var strNotices = uwr.result == UnityWebRequest.Result.Success ? BulletinJsonUtility.FromJson(uwr.downloadHandler.text)?.msg?.ToStringList() : null;
            
            // A successful request whose body lacks msg or data still counts as a failure here,
            // because strNotices is then null.
            if (uwr.result == UnityWebRequest.Result.Success
                && strNotices != null)
            {
                // The lists are replaced, not cleared, with capacity equal to the number of
                // notices.
                this.titleList = new List<string>(strNotices.Count);
                this.contentList = new List<string>(strNotices.Count);
                foreach (var t in strNotices)
                {
                    // Each notice is used as both the title and the content of its entry.
                    titleList.Add(t);
                    contentList.Add(t);
                }
                // 回调 - 读取到长度
                GetHttpFinishCallback?.Invoke(0F < contentList.Count ? 0 : 1);
            }
            else
            {
                // 回调 - 读取报错
                GetHttpFinishCallback?.Invoke(-1);
            }
            
            // 处理完请求，回收请求协程
            __OnWebRequestCompleted();
        }

        /// <summary>
        /// 通用方法：建立游戏物体以及RectTransform底层
        /// </summary>
        /// <param name="gameObjectName"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static GameObject CreateGameObjectWithRectTransform(string gameObjectName, Transform parent)
        {
            // Adding a RectTransform to a new GameObject replaces its plain Transform, so go here
            // is the RectTransform.
            var go = new GameObject(gameObjectName).AddComponent<RectTransform>();
            if (go != null)
            {
                // The object is parented first and its local values are reset afterwards, because
                // SetParent keeps the world position and would otherwise leave offsets from the
                // parent.
                go.SetParent(parent);
                go.sizeDelta = Vector2.zero;
                go.localScale = Vector3.one;
                go.localPosition = Vector3.zero;
                go.anchoredPosition = Vector3.zero;
                go.localRotation = Quaternion.identity;
            }

            return go?.gameObject;
        }

        /// <summary>
        /// 通用方法：枚举赋值转化
        /// </summary>
        /// <param name="alignment"></param>
        /// <returns></returns>
        private static TextAnchor BulletinAlignmentToTextAnchor(BulletinAlignment alignment)
        {
            // Any alignment value besides Left, Mid and Right falls back to MiddleLeft, the same
            // as Left.
            return alignment switch
            {
                BulletinAlignment.Left  => TextAnchor.MiddleLeft,
                BulletinAlignment.Mid   => TextAnchor.MiddleCenter,
                BulletinAlignment.Right => TextAnchor.MiddleRight,
                _                       => TextAnchor.MiddleLeft
            };
        }

        /// <summary>
        /// 通用方法：转化锚点位置至RectTransform坐标系内X 
        /// </summary>
        /// <param name="alignment"></param>
        /// <param name="containerWidth"></param>
        /// <param name="componentWidth"></param>
        /// <returns></returns>
        private static float BulletinAlignmentToImageX(BulletinAlignment alignment, float containerWidth, float componentWidth)
        {
            // Gives the x of the image's center measured from the container's left edge; for a
            // 600-wide container and a 200-wide image, Left gives 100, Mid 300 and Right 500.
            return alignment switch
            {
                BulletinAlignment.Left  => componentWidth / 2,
                BulletinAlignment.Mid   => containerWidth / 2,
                BulletinAlignment.Right => containerWidth - (componentWidth / 2),
                _                       => componentWidth / 2
            };
        }
    }
}
