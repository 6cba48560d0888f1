/*
 * Backs a more-products view. The first read of OtherProducts triggers InitLoadOtherProducts,
 * which reads Products.json from the application base directory, picks the title captions for the
 * current language and builds one Product per JSON entry in that language. The two commands start
 * an external process, one with a fixed address and one with the chosen product's StoreAddress.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using NodePad.Client.Util;

namespace NodePad.Client.ViewModel
{
    public class MoreViewModel : ViewModelBase
    {
        private TitleModel titleModel;
        /// <summary>
        /// Both commands are created once in the constructor and exposed through private setters,
        /// unlike MainViewModel's commands, which are rebuilt on every read.
        /// </summary>
        public RelayCommand OfficeWebsiteCommand { get; private set; }
        public RelayCommand<Product> OpenOtherProductCommand { get; private set; }


        public TitleModel TitleModel 
        {
            get { return titleModel; }
            set { Set(ref titleModel, value); }
        }

        public MoreViewModel()
        {
            OpenOtherProductCommand = new RelayCommand<Product>(OpenOtherProductCommandExcuted);
            OfficeWebsiteCommand = new RelayCommand(OfficeWebsiteCommandExcuted);
        }

        /// <summary>
        /// 官网命令
        /// </summary>
        private void OfficeWebsiteCommandExcuted()
        {
            Process.Start("https://www.vendor.example/cn/");
        }

        /// <summary>
        /// 打开产品
        /// </summary>
        /// <param name="obj"></param>
        private void OpenOtherProductCommandExcuted(Product obj)
        {
            // StoreAddress comes from the entry's ProductHyperLink in Products.json and is passed
            // to Process.Start unchanged.
            Process.Start(obj.StoreAddress);
        }

        /// <summary>
        /// 加载更多产品
        /// </summary>
        public void InitLoadOtherProducts()
        {
            var jsonString = File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Products.json"));
            var productModels = JsonConvert.DeserializeObject<List<ProductModel>>(jsonString);

            // The same lang value must be a ProductService key, or the lookup throws
            // KeyNotFoundException; it is then reused as a prefix to find a full culture name.
            var lang = LanguageHelper.GetLanguage(LanguageHelper.CurrentLanguage);
            TitleModel = ProductService.GetTitleModel(lang);


            // Find takes the first culture name that starts with lang, for example "fr" gives
            // "fr-FR"; each name here has a different two-letter prefix, so order does not matter.
            var languages = new List<string>()
            {
                "zh-CN",
                "ja-JP",
                "ko-KR",
                "ru-RU",
                "fr-FR",
                "de-DE",
                "th-TH",
                "vi-VN",
                "es-ES",
                "pt-PT",
                "en-US"
            };
            //匹配语言
            lang = languages.Find((string item) => item.StartsWith(lang));
           
            List<Product> products = new List<Product>();
            foreach (var item in productModels)
            {
                ProductInformationModel ProductInformation = null;
                // When an entry lacks the matched culture, its en-US text is used, and an entry
                // with neither throws KeyNotFoundException.
                if (item.MultiLanguageDictionary.Keys.Contains(lang))
                {
                    ProductInformation = item.MultiLanguageDictionary[lang];
                }
                else
                {
                    ProductInformation = item.MultiLanguageDictionary["en-US"];
                }
                products.Add(new Product()
                {
                    Title = ProductInformation.DisplayName,
                    Description = ProductInformation.Description,
                    StoreAddress = item.ProductHyperLink,
                    Image = item.ThumbBitmapSource,
                });
            }
            // Assigning through the property raises PropertyChanged, so a view that is already
            // bound refreshes after a reload.
            OtherProducts = new ObservableCollection<Product>(products);
        }

        private ObservableCollection<Product> otherProducts;
        public ObservableCollection<Product> OtherProducts
        {
            get 
            {
                // Loading happens only while the field is null; after the first successful load,
                // even an empty list stops further reloads.
                if (otherProducts==null)
                {
                    InitLoadOtherProducts();
                }
                return otherProducts; 
            }
            set { Set(ref otherProducts, value); }
        }

    }
    public class Product
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImageSource { get; set; }
        public string StoreAddress { get; set; }
        public System.Windows.Media.ImageSource Image { get; set; }
    }
}
