using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.UI.BulletScreen
{
    /// <summary>
    /// A bullet screen: messages enter at one side of the screen and scroll across it at one speed
    /// (BulletScreenWidth per ScrollDuration), each on the first row whose last message has fully
    /// entered, then leave and are destroyed KillBulletTextDelay seconds later. A message that finds
    /// no free row waits, hidden, under the temporary root.
    /// </summary>
    public class BulletScreenDisplayer : MonoBehaviour
    {
        /// <summary>The last message sent on each row.</summary>
        public BulletTextInfo[] _curBulletTextInfoList = new BulletTextInfo[0];
        public float ScrollDuration { get; private set; }
        public float BulletScreenWidth { get; private set; }
        public GameObject TextElementPrefab { get; private set; }
        public string TextBoxNodeName { get; private set; }
        public float KillBulletTextDelay { get; private set; }
        public RectTransform ScreenRoot { get; private set; }

        bool m_Enable = true;
        RectTransform m_TempRoot;
        readonly List<RectTransform> m_Rows = new List<RectTransform>();
        readonly List<KeyValuePair<RectTransform, int>> m_Waiting = new List<KeyValuePair<RectTransform, int>>();

        /// <summary>Hides the screen when false; new messages are then ignored.</summary>
        public bool Enable
        {
            get { return m_Enable; }
            set { m_Enable = value; if (ScreenRoot != null) ScreenRoot.gameObject.SetActive(value); }
        }

        public static BulletScreenDisplayer Create(BulletScreenDisplayerInfo info)
        {
            GameObject go = new GameObject("BulletScreen", typeof(RectTransform));
            go.transform.SetParent(info.Owner, false);
            BulletScreenDisplayer d = go.AddComponent<BulletScreenDisplayer>();
            d.ScrollDuration = info.ScrollDuration;
            d.BulletScreenWidth = info.ScreenSize.x;
            d.TextElementPrefab = info.TextElementPrefab;
            d.TextBoxNodeName = info.TextBoxNodeName;
            d.KillBulletTextDelay = info.KillBulletTextDelay;
            d.ScreenRoot = NewNode("ScreenRoot", go.transform, info.ScreenSize);
            float rowHeight = info.ScreenSize.y / Mathf.Max(1, info.TotalRowCount);
            for (int i = 0; i < info.TotalRowCount; i++)
            {
                RectTransform row = NewNode("row" + i, d.ScreenRoot, new Vector2(info.ScreenSize.x, rowHeight));
                row.localPosition = new Vector3(0f, -i * rowHeight, 0f);
                d.m_Rows.Add(row);
            }
            d._curBulletTextInfoList = new BulletTextInfo[info.TotalRowCount];
            d.m_TempRoot = NewNode("TempRoot", go.transform, Vector2.zero);
            d.m_TempRoot.gameObject.SetActive(false);
            return d;
        }

        /// <summary>A node whose local origin is its top-left corner.</summary>
        static RectTransform NewNode(string name, Transform parent, Vector2 size)
        {
            RectTransform rt = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
            rt.SetParent(parent, false);
            rt.pivot = new Vector2(0f, 1f);
            rt.sizeDelta = size;
            return rt;
        }

        public Transform GetTempRoot() { return m_TempRoot; }

        /// <summary>Takes the first row free for this message, or null when every row is busy.</summary>
        public Transform GetRowRoot(BulletTextInfo info)
        {
            float speed = BulletScreenWidth / ScrollDuration;
            for (int i = 0; i < _curBulletTextInfoList.Length; i++)
            {
                BulletTextInfo last = _curBulletTextInfoList[i];
                if (last != null && (Time.time - last.SendTime) * speed < last.TextWidth) continue;
                _curBulletTextInfoList[i] = info;
                return m_Rows[i];
            }
            return null;
        }

        /// <summary>Sends a message, with its box shown or not; direction 0 scrolls right to left, any other left to right.</summary>
        public void AddBullet(string textContent, bool showBox, int direction)
        {
            if (!Enable) return;
            GameObject element = Instantiate(TextElementPrefab, m_TempRoot);
            element.GetComponentInChildren<Text>(true).text = textContent;
            Transform box = element.transform.Find(TextBoxNodeName);
            if (box != null) box.gameObject.SetActive(showBox);
            m_Waiting.Add(new KeyValuePair<RectTransform, int>((RectTransform)element.transform, direction));
            SendWaiting();
        }

        void SendWaiting()
        {
            while (m_Waiting.Count > 0)
            {
                RectTransform element = m_Waiting[0].Key;
                BulletTextInfo info = new BulletTextInfo { TextWidth = element.GetComponentInChildren<Text>(true).preferredWidth, SendTime = Time.time };
                Transform row = GetRowRoot(info);
                if (row == null) return;
                int direction = m_Waiting[0].Value;
                m_Waiting.RemoveAt(0);
                element.SetParent(row, false);
                StartCoroutine(Scroll(element, info.TextWidth, direction));
            }
        }

        IEnumerator Scroll(RectTransform element, float width, int direction)
        {
            float from = direction == 0 ? BulletScreenWidth : -width;
            float to = direction == 0 ? -width : BulletScreenWidth;
            float duration = ScrollDuration * (BulletScreenWidth + width) / BulletScreenWidth;
            for (float t = 0f; t < duration; t += Time.deltaTime)
            {
                element.localPosition = new Vector3(Mathf.Lerp(from, to, t / duration), 0f, 0f);
                yield return null;
            }
            element.localPosition = new Vector3(to, 0f, 0f);
            yield return new WaitForSeconds(KillBulletTextDelay);
            Destroy(element.gameObject);
        }

        void Update() { SendWaiting(); }
    }
}
