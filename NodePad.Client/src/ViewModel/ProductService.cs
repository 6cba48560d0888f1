/*
 * Holds the data behind the more-products view. ProductModel and ProductInformationModel are the
 * JSON shapes read from Products.json through Newtonsoft attributes, with per-language text keyed
 * by culture name and a base64 thumbnail decoded when read. TitleModel pairs the localized
 * captions for an about section with fixed value strings. ProductService keeps one TitleModel per
 * two-letter language code, filled once in its static constructor and read by key.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media.Imaging;

using Newtonsoft.Json;

namespace NodePad.Client.ViewModel
{
    /// <summary>
    /// DisplayName and Description raise PropertyChanged on every set, even when the value is
    /// unchanged, while the JSON-mapped properties raise nothing.
    /// </summary>
    public class ProductModel:INotifyPropertyChanged
    {
        /// <summary>
        /// 字段名
        /// </summary>
        [JsonProperty("FieldName")]
        public string FieldName { get; set; }

        /// <summary>
        /// 产品超链接
        /// </summary>
        [JsonProperty("ProductHyperLink")]
        public string ProductHyperLink { get; set; }

        /// <summary>
        /// 多语言对象
        /// </summary>
        [JsonProperty("MultiLanguageDictionary")]
        public Dictionary<string,ProductInformationModel> MultiLanguageDictionary { get; set; }

        /// <summary>
        /// A base64-encoded image that ThumbBitmapSource decodes; it may be blank.
        /// </summary>
        [JsonProperty("ThumbBase64")]
        public string ThumbBase64 { get; set; }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DisplayName)));
            }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Description)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each read decodes the string again and builds a new BitmapImage; blank or
        /// whitespace-only input returns null, while malformed base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        public BitmapSource ThumbBitmapSource
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ThumbBase64))
                {
                    return null;
                }
                byte[] imagedata = System.Convert.FromBase64String(ThumbBase64);
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = new MemoryStream(imagedata);
                bitmapImage.EndInit();
                return bitmapImage;
            }
        }
    }

    /// <summary>
    /// One entry per culture inside MultiLanguageDictionary; MoreViewModel copies both values into
    /// a Product.
    /// </summary>
    public class ProductInformationModel
    {
        [JsonProperty("DisplayName")]
        public string DisplayName { get; set; }


        [JsonProperty("Description")]
        public string Description { get; set; }
    }

    /// <summary>
    /// Each caption set through the constructor pairs with a *_Value getter that returns a fixed
    /// string whatever the language; OurProducts has no matching value getter.
    /// </summary>
    public class TitleModel
    {
        /// <summary>
        /// 开发商
        /// </summary>
        public string Developer { get; set; }

        public string Developer_Value
        {
            get{
                return "Sample Software Inc.";
            }
        }

        /// <summary>
        /// 网站
        /// </summary>
        public string WebSite { get; set; }

        public string WebSite_Value
        {
            get
            {
                return "https://www.vendor.example/cn";
            }
        }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        public string Email_Value
        {
            get
            {
                return "windows-support@helpdesk.example";
            }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }

        public string Phone_Value
        {
            get
            {
                return "+00 000 0000 0000";
            }
        }

        /// <summary>
        /// 隐私政策
        /// </summary>
        public string PrivacyPolicy { get; set; }

        /// <summary>
        /// 用户协议
        /// </summary>
        public string UserAgreement { get; set; }
        
        /// <summary>
        /// 我们的产品
        /// </summary>
        public string OurProducts { get; set; }

        public string PrivacyPolicy_Value
        {
            get{
                return "https://www.vendor.example/moreapps/privacy_policy/note/policy_cn.html";
            }
        }

        public string UserAgreement_Value
        {
            get
            {
                return "https://www.vendor.example/protocol/recorder/protocol_cn.html";
            }
        }

        /// <summary>
        /// Arguments are assigned in the order developer, website, email, phone, privacy policy,
        /// user agreement, our products, so each entry in ProductService must list its captions in
        /// that same order.
        /// </summary>
        public TitleModel(string developer, string website, string email, string phone, string privacyPolicy, string userAgreement, string ourProducts)
        {
            this.Developer = developer;
            this.WebSite = website;
            this.Email = email;
            this.Phone = phone;
            this.PrivacyPolicy = privacyPolicy;
            this.UserAgreement = userAgreement;
            this.OurProducts = ourProducts;
        }
    }


    public class ProductService
    {
       
        /// <summary>
        /// Filled only by the static constructor, which runs once before first use; keys are bare
        /// two-letter codes, for example "en" rather than "en-US".
        /// </summary>
        static Dictionary<string, TitleModel> _companyInformationDictionary = new Dictionary<string, TitleModel>();
        /// <summary>
        /// Eleven entries, one for each two-letter prefix in MoreViewModel's culture list, so every
        /// culture listed there has a caption set here.
        /// </summary>
        static ProductService()
        {
            _companyInformationDictionary.Add("zh", new TitleModel("开发者", "产品官网", "邮箱", "电话", "隐私政策", "用户协议", "我们的产品"));
            _companyInformationDictionary.Add("en", new TitleModel("Developer", "Product official website", "Mailbox", "Phone", "Privacy Policy", "User Agreement", "Our products"));
            _companyInformationDictionary.Add("fr", new TitleModel("Les développeurs", "Site officiel du produit", "Boites aux lettres", "Téléphone", "Politique de confidentialité", "Accord de l'utilisateur", "Nos produits"));
            _companyInformationDictionary.Add("de", new TitleModel("Entwickler", "Produkt offizielle Website", "Briefkasten", "Telefon", "Datenschutz-Bestimmungen", "Nutzungsbedingungen", "Unsere Produkte"));
            _companyInformationDictionary.Add("vi", new TitleModel("Nhà phát triển", "Trang web chính thức của sản phẩm", "Hộp thư", "Điện thoại", "Chính sách bảo mật", "sự thỏa thuận của người dùng", "Sản phẩm của chúng tôi"));
            _companyInformationDictionary.Add("pt", new TitleModel("Desenvolvedores", "Site oficial do produto", "Caixa de correio", "telefone", "Política de Privacidade", "Termo de Acordo do Usuário", "Nossos produtos"));
            _companyInformationDictionary.Add("ru", new TitleModel("Разработчики", "Официальный сайт продукта", "Почтовый ящик", "Телефон", "политика конфиденциальности", "Пользовательское Соглашение", "Наши продукты"));
            _companyInformationDictionary.Add("ja", new TitleModel("開発者", "製品公式サイト", "メールボックス", "電話", "個人情報保護方針", "ユーザー規約", "当社の製品"));
            _companyInformationDictionary.Add("es", new TitleModel("Desarrolladores", "Sitio web oficial del producto", "Buzón", "Teléfono", "Política de privacidad", "Acuerdo del Usuario", "Nuestros productos"));
            _companyInformationDictionary.Add("ko", new TitleModel("개발자", "제품 공식 웹 사이트", "사서함", "전화", "개인 정보 정책", "사용자 동의", "우리의 제품"));
            _companyInformationDictionary.Add("th", new TitleModel("นักพัฒนา", "เว็บไซต์อย่างเป็นทางการของผลิตภัณฑ์", "ตู้จดหมาย", "โทรศัพท์", "นโยบายความเป็นส่วนตัว", "ข้อตกลงการใช้", "ผลิตภัณฑ์ของเรา"));
        }

        /// <summary>
        /// A plain indexer lookup with no English fallback: a full culture name such as "en-US"
        /// throws KeyNotFoundException, and null throws ArgumentNullException.
        /// </summary>
        public static TitleModel GetTitleModel(string lang)
        {
            return _companyInformationDictionary[lang];
        }
    }
}
