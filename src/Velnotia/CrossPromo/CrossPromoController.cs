using System.Collections;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Velnotia.CrossPromo
{
    public class CrossPromoController : MonoBehaviour
    {
        private const string KEY_ENABLED = "IsEnabled";
        private const string KEY_IOS = "-iOS";
        private const string KEY_ANDROID = "-Android";
        private const string KEY_APP_PREFIX = "App";
        private const string KEY_APP_TITLE = "AppTitle";
        private const string KEY_IMAGE_URL = "IconUrl";
        private const string KEY_ID = "Id";

        private const string KEY_FRAME_COLOR = "FrameColor";
        private const string KEY_NEW_TEXT_COLOR = "NewTextColor";
        private const string KEY_PLAY_BTN_COLOR = "PlayBtnColor";
        private const string KEY_TEXT_BTN_COLOR = "PlayBtnTextColor";

        public bool LogOn = true;
        
        public string DescriptorUrl;
        public GameObject PromoWindow;

        public Button PlayBtn;
        public Button OkBtn;
        public Image PromoImage;
        public Image FrameImage;
        public Image NewTextImage;
        public Image PlayBtnText;
        
        public static bool AdShown = false; //should show only 1 promoAd per game session

        void Awake()
        {            
            if (AdShown == false)
            {
                StartCoroutine(DownloadJsonDescriptor());                
            }
        }

        IEnumerator DownloadJsonDescriptor()
        {
            AdShown = true; //should force set for only 1 impression
            var www = new WWW(DescriptorUrl);
            yield return www;
            if (www.error != null)
            {
                AdShown = false;
                Debug.LogError("CrossPromo: WWW error: " + www.error);
                yield break;
            }
            if (LogOn) Debug.Log("CrossPromo: Descriptor downloaded");

            yield return StartCoroutine(HandleResponse(www.text));
        }

        IEnumerator HandleResponse(string responseJson)
        {
            CrossPromoDescriptor descriptor = ParseResponse(responseJson); //parse json

            if (descriptor.IsEnabled) //show promo
            {
                var downloadProcess = new CoroutineWithData(this, downloadImage(descriptor.App.IconUrl));
                yield return downloadProcess.coroutine;
                bool success = (bool) downloadProcess.result;
                if (!success)
                {
                    Debug.LogError("CrossPromo: Failded to load image");
                    AdShown = false;
                }
                else
                {
                    UnityAction playBtnAction = getBtnAction(descriptor.App.Id);

                    PromoWindow.SetActive(true);
                    PlayBtn.onClick.AddListener(playBtnAction);
                    OkBtn.onClick.AddListener(playBtnAction);

                    PromoImage.sprite = Utils.GetPromoSprite();
                    FrameImage.color = descriptor.FrameColor;
                    NewTextImage.color = descriptor.NewTextColor;
                    PlayBtn.image.color = descriptor.PlayBtnColor;
                    PlayBtnText.color = descriptor.PlayBtnTextColor;
                }
            }
            else
            {
                if (LogOn) Debug.Log("CrossPromo: promo window disabled on server");
            }
            yield return null;
        }

        CrossPromoDescriptor ParseResponse(string json)
        {
            string osKey = KEY_ANDROID;
#if UNITY_IOS
            osKey = KEY_IOS;
#endif
            var descriptor = new CrossPromoDescriptor();

            var parsed = JSON.Parse(json);
            descriptor.IsEnabled = parsed[KEY_ENABLED].AsBool;
            string appKey = KEY_APP_PREFIX + osKey;
            descriptor.App = parseItem(parsed[appKey]);

            descriptor.FrameColor = Utils.HexStrToColor(parsed[KEY_FRAME_COLOR]);
            descriptor.NewTextColor = Utils.HexStrToColor(parsed[KEY_NEW_TEXT_COLOR]);
            descriptor.PlayBtnColor = Utils.HexStrToColor(parsed[KEY_PLAY_BTN_COLOR]);
            descriptor.PlayBtnTextColor = Utils.HexStrToColor(parsed[KEY_TEXT_BTN_COLOR]);

            return descriptor;
        }

        static AppItem parseItem(JSONNode node)
        {
            return new AppItem
            {
                AppTitle = node[KEY_APP_TITLE],
                IconUrl = node[KEY_IMAGE_URL],
                Id = node[KEY_ID]
            };
        }

        IEnumerator downloadImage(string url)
        {
            var www = new WWW(url);
            yield return www;

            if (www.error != null)
            {
                Debug.LogError("CrossPromo: WWW error: " + www.error);
                yield return false;
            }
            else
            {
                //save texture
                System.IO.File.WriteAllBytes(Utils.GetImagePath(), www.bytes);

                yield return true;
            }
        }

        UnityAction getBtnAction(string id)
        {
            return () =>
            {
                var url = "http://promo.example";
#if UNITY_EDITOR
                url = "http://promo.example";
#elif UNITY_IOS
                url = "itms-apps://itunes.apple.com/app/id" + id;
#elif UNITY_ANDROID
                url = "market://details?id=" + id;
#endif
                Application.OpenURL(url);
            };
        }

        class AppItem
        {
            public string AppTitle { get; set; }
            public string IconUrl { get; set; }
            public string Id { get; set; }

            public void Print()
            {
                Debug.Log("Title: " + AppTitle + ", icon url: " + IconUrl + ", id: " + Id);
            }
        }

        class CrossPromoDescriptor
        {
            public bool IsEnabled { get; set; }
            public Color FrameColor { get; set; }
            public Color NewTextColor { get; set; }
            public Color PlayBtnColor { get; set; }
            public Color PlayBtnTextColor { get; set; }
            public AppItem App { get; set; }
        }

        class CoroutineWithData
        {
            public Coroutine coroutine { get; private set; }
            public object result;
            IEnumerator target;

            public CoroutineWithData(MonoBehaviour owner, IEnumerator target)
            {
                this.target = target;
                this.coroutine = owner.StartCoroutine(Run());
            }

            IEnumerator Run()
            {
                while (target.MoveNext())
                {
                    result = target.Current;
                    yield return result;
                }
            }
        }
    }
}
