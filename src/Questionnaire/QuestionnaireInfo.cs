using System;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Questionnaire
{
    public class QuestionnaireInfo
    {
       /// <summary>
       /// The placeholders are replaced by plain text substitution, so the quoting and spacing here
       /// are exactly what gets written.
       /// </summary>
       static string JSON_TEMPLATE = "{\"id\":\"$id\",\"name\":\"$name\",\"url\":\"$url\", \"callbackUrl\":\"$callbackUrl\", \"giftInfo\":\"$giftInfo\"}";

        private string id;
        private string name;
        private string url;
        private string callbackUrl;
        private string giftInfo;
        /// <summary>
        /// This flag is never written into the JSON text.
        /// </summary>
        private bool questionnaireFinished;

        public string GiftInfo { get => giftInfo; set => giftInfo = value; }
        public string CallbackUrl { get => callbackUrl; set => callbackUrl = value; }
        public string Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public string Url { get => url; set => url = value; }
        public bool QuestionnaireFinished { get => questionnaireFinished; set => questionnaireFinished = value; }

        /// <summary>
        /// A null value becomes "", so its field is written as an empty string. Every occurrence of
        /// the placeholder is replaced, by the value escaped as a JSON string's text.
        /// </summary>
        private string SetFieldValue(string fieldName, string value, string result) {
            if (value == null) {
                value = "";
            }
            return result.Replace("$" + fieldName, JsonEncodedText.Encode(value, JavaScriptEncoder.UnsafeRelaxedJsonEscaping).Value);
        }

        /// <summary>
        /// Values are inserted JSON-escaped (a quote as \", a backslash as \\). For example, id "7"
        /// and name "A" give {"id":"7","name":"A",...}.
        /// </summary>
        public string toJsonString() {
            string result = JSON_TEMPLATE;
            result = SetFieldValue("id", this.id, result);
            result = SetFieldValue("name", this.name, result);
            result = SetFieldValue("url", this.url, result);
            result = SetFieldValue("callbackUrl", this.callbackUrl, result);
            result = SetFieldValue("giftInfo", this.giftInfo, result);
            return result;
        }
    }
}
