using GalaSoft.MvvmLight;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Documents;

namespace NodePad.Client.Util
{
	public class LanguageHelper
	{
		private static Dictionary<string, Dictionary<string, string>> countryDictionary;

		public static Dictionary<string, Dictionary<string, string>> CountryDictionary => countryDictionary;

		static LanguageHelper()
		{
			countryDictionary = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "备忘录记事本");
			dictionary.Add("Header", "记事本 - 记录美好生活");
			dictionary.Add("FileManager", "文件管理");
			dictionary.Add("SaveAsCurrentFile", "另存当前记事本文件");
			dictionary.Add("SaveAsCurrentFolder", "另存当前类别文件夹和记事本文件");
			dictionary.Add("SaveAsAll", "另存全部文件");
			dictionary.Add("Setting", "设置");
			dictionary.Add("AddFolder", "新增类别");
			dictionary.Add("AddFile", "新增记事本");
			dictionary.Add("Search", "搜索");
			dictionary.Add("Category", "类别");
			dictionary.Add("NodePad", "记事本");
			dictionary.Add("AddItem", "新增");
			dictionary.Add("DeleteSelectedItem", "删除当前选中项");
			dictionary.Add("Undo", "撤销");
			dictionary.Add("Redo", "重做");
			dictionary.Add("FontFamilys", "字体样式");
			dictionary.Add("FontSizes", "字体大小");
			dictionary.Add("BackgroundColor", "背景颜色");
			dictionary.Add("FontColor", "字体颜色");
			dictionary.Add("FontBold", "字体加粗");
			dictionary.Add("UnderLine", "下划线");
			dictionary.Add("InsertImg", "插入图片");
			dictionary.Add("DeleteContent", "内容删除");
			dictionary.Add("AlignLeft", "左对齐");
			dictionary.Add("AlignCenter", "中间对齐");
			dictionary.Add("AlignRight", "右对齐");
			dictionary.Add("Confirm", "确认");
			dictionary.Add("Cancel", "取消");
			dictionary.Add("DeleteFolderRemindTitle", "删除文件夹提醒");
			dictionary.Add("DeleteFolderRemindContent", "文件夹中存在其他文件，确认删除？");
			dictionary.Add("Name", "名称");
			dictionary.Add("Add", "新建");
			dictionary.Add("ValidationRule", "不能为空");
			dictionary.Add("SelectedFolderRemind", "请选择文件夹");
			dictionary.Add("DeletedSelectedRemin", "当前没有选中删除项");
			dictionary.Add("MemoRandum", "备忘录");
			dictionary.Add("Exitboot", "退出引导");
			dictionary.Add("Previous", "上一步");
			dictionary.Add("Next", "下一步");
			dictionary.Add("Welcome", "欢迎使用备忘录记事本");
			countryDictionary.Add("zh-CN", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "日記");
			dictionary.Add("Header", "メモ帳で良い人生を記録");
			dictionary.Add("FileManager", "文書管理");
			dictionary.Add("SaveAsCurrentFile", "現在のメモ帳ファイルを保存");
			dictionary.Add("SaveAsCurrentFolder", "現在のカテゴリのフォルダとメモ帳ファイルを保存します");
			dictionary.Add("SaveAsAll", "すべてのファイルを保存");
			dictionary.Add("Setting", "セットアップ");
			dictionary.Add("AddFolder", "新たなカテゴリー");
			dictionary.Add("AddFile", "メモ帳を追加");
			dictionary.Add("Search", "検索する");
			dictionary.Add("Category", "カテゴリー");
			dictionary.Add("NodePad", "ノート");
			dictionary.Add("AddItem", "追加");
			dictionary.Add("DeleteSelectedItem", "現在選択されているアイテムを削除します");
			dictionary.Add("Undo", "元に戻す");
			dictionary.Add("Redo", "やり直す");
			dictionary.Add("FontFamilys", "フォントスタイル");
			dictionary.Add("FontSizes", "フォントサイズ");
			dictionary.Add("BackgroundColor", "背景色");
			dictionary.Add("FontColor", "フォント色");
			dictionary.Add("FontBold", "太字フォント");
			dictionary.Add("UnderLine", "下線");
			dictionary.Add("InsertImg", "画像を挿入");
			dictionary.Add("DeleteContent", "コンテンツの削除");
			dictionary.Add("AlignLeft", "左揃え");
			dictionary.Add("AlignCenter", "中央揃え");
			dictionary.Add("AlignRight", "右揃え");
			dictionary.Add("Confirm", "確認");
			dictionary.Add("Cancel", "キャンセル");
			dictionary.Add("DeleteFolderRemindTitle", "フォルダのリマインダーを削除");
			dictionary.Add("DeleteFolderRemindContent", "フォルダに他のファイルがあります。削除を確認しますか？");
			dictionary.Add("Name", "名前");
			dictionary.Add("Add", "新着");
			dictionary.Add("ValidationRule", "空にすることはできません");
			dictionary.Add("SelectedFolderRemind", "フォルダを選択してください");
			dictionary.Add("DeletedSelectedRemin", "現在選択されているアイテムはありません");
			dictionary.Add("MemoRandum", "メモ");
			dictionary.Add("Exitboot", "ブートを終了");
			dictionary.Add("Previous", "前");
			dictionary.Add("Next", "次のステップ");
			dictionary.Add("Welcome", "ノートへようこそ");
			countryDictionary.Add("ja", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "일지");
			dictionary.Add("Header", "메모장 기록 좋은 인생");
			dictionary.Add("FileManager", "文件문서 관리管理");
			dictionary.Add("SaveAsCurrentFile", "현재 메모장 파일 저장");
			dictionary.Add("SaveAsCurrentFolder", "현재 카테고리 폴더 및 메모장 파일 저장");
			dictionary.Add("SaveAsAll", "모든 파일을 저장");
			dictionary.Add("Setting", "설정");
			dictionary.Add("AddFolder", "새 분류");
			dictionary.Add("AddFile", "메모장 추가");
			dictionary.Add("Search", "검색");
			dictionary.Add("Category", "범주");
			dictionary.Add("NodePad", "공책");
			dictionary.Add("AddItem", "더하다");
			dictionary.Add("DeleteSelectedItem", "현재 선택된 항목 삭제");
			dictionary.Add("Undo", "실행 취소");
			dictionary.Add("Redo", "다시 하다");
			dictionary.Add("FontFamilys", "폰트 스타일");
			dictionary.Add("FontSizes", "글꼴 크기");
			dictionary.Add("BackgroundColor", "배경색");
			dictionary.Add("FontColor", "폰트 색깔");
			dictionary.Add("FontBold", "볼드체");
			dictionary.Add("UnderLine", "밑줄");
			dictionary.Add("InsertImg", "사진 삽입");
			dictionary.Add("DeleteContent", "컨텐츠 제거");
			dictionary.Add("AlignLeft", "왼쪽 정렬");
			dictionary.Add("AlignCenter", "가운데 정렬");
			dictionary.Add("AlignRight", "오른쪽 정렬");
			dictionary.Add("Confirm", "확인하다");
			dictionary.Add("Cancel", "취소");
			dictionary.Add("DeleteFolderRemindTitle", "폴더 알림 삭제");
			dictionary.Add("DeleteFolderRemindContent", "폴더에 다른 파일이 있습니다. 삭제를 확인 하시겠습니까?");
			dictionary.Add("Name", "이름");
			dictionary.Add("Add", "새로운");
			dictionary.Add("ValidationRule", "비워 둘 수 없습니다");
			dictionary.Add("SelectedFolderRemind", "폴더를 선택하십시오");
			dictionary.Add("DeletedSelectedRemin", "현재 선택된 항목이 없습니다");
			dictionary.Add("MemoRandum", "각서");
			dictionary.Add("Exitboot", "부팅 종료");
			dictionary.Add("Previous", "이전");
			dictionary.Add("Next", "다음 단계");
			dictionary.Add("Welcome", "일지에 오신 것을 환영합니다");
			countryDictionary.Add("ko", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "блокнот Заметки");
			dictionary.Add("Header", "Notepad-record a good life");
			dictionary.Add("FileManager", "Управление документами");
			dictionary.Add("SaveAsCurrentFile", "Сохранить текущий файл блокнота");
			dictionary.Add("SaveAsCurrentFolder", "Сохранить папку текущей категории и файл блокнота");
			dictionary.Add("SaveAsAll", "Сохранить все файлы");
			dictionary.Add("Setting", "Настроить");
			dictionary.Add("AddFolder", "Новая категория");
			dictionary.Add("AddFile", "Добавить блокнот");
			dictionary.Add("Search", "ищи");
			dictionary.Add("Category", "категория");
			dictionary.Add("NodePad", "блокнот");
			dictionary.Add("AddItem", "Добавить");
			dictionary.Add("DeleteSelectedItem", "Удалить выбранный элемент");
			dictionary.Add("Undo", "Отменить");
			dictionary.Add("Redo", "Redo");
			dictionary.Add("FontFamilys", "Стиль шрифта");
			dictionary.Add("FontSizes", "размер шрифта");
			dictionary.Add("BackgroundColor", "фоновый цвет");
			dictionary.Add("FontColor", "Цвет шрифта");
			dictionary.Add("FontBold", "Жирный шрифт");
			dictionary.Add("UnderLine", "Подчеркнутый");
			dictionary.Add("InsertImg", "Вставить картинку");
			dictionary.Add("DeleteContent", "Удаление контента");
			dictionary.Add("AlignLeft", "Выровнять по левому краю");
			dictionary.Add("AlignCenter", "Выровнять по центру");
			dictionary.Add("AlignRight", "По правому краю");
			dictionary.Add("Confirm", "подтверждения");
			dictionary.Add("Cancel", "Отмена");
			dictionary.Add("DeleteFolderRemindTitle", "Удалить папку с напоминанием");
			dictionary.Add("DeleteFolderRemindContent", "В папке есть другие файлы, подтвердите удаление?");
			dictionary.Add("Name", "имя");
			dictionary.Add("Add", "новый");
			dictionary.Add("ValidationRule", "Не может быть пустым");
			dictionary.Add("SelectedFolderRemind", "Пожалуйста, выберите папку");
			dictionary.Add("DeletedSelectedRemin", "В данный момент ни один товар не выбран");
			dictionary.Add("MemoRandum", "меморандум");
			dictionary.Add("Exitboot", "Выход из загрузки");
			dictionary.Add("Previous", "предыдущий");
			dictionary.Add("Next", "Следующий шаг");
			dictionary.Add("Welcome", "Добро пожаловать в блокнот");
			countryDictionary.Add("ru", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "Mémo");
			dictionary.Add("Header", "Bloc-notes-enregistrer une bonne vie");
			dictionary.Add("FileManager", "Gestion de documents");
			dictionary.Add("SaveAsCurrentFile", "Enregistrer le fichier du bloc-notes actuel");
			dictionary.Add("SaveAsCurrentFolder", "Enregistrer le dossier de catégorie actuel et le fichier du bloc-notes");
			dictionary.Add("SaveAsAll", "Enregistrer tous les fichiers");
			dictionary.Add("Setting", "Installer");
			dictionary.Add("AddFolder", "Nouvelle catégorie");
			dictionary.Add("AddFile", "Ajouter un bloc-notes");
			dictionary.Add("Search", "rechercher");
			dictionary.Add("Category", "Catégorie");
			dictionary.Add("NodePad", "carnet");
			dictionary.Add("AddItem", "Ajouter");
			dictionary.Add("DeleteSelectedItem", "Supprimer l'élément actuellement sélectionné");
			dictionary.Add("Undo", "annuler");
			dictionary.Add("Redo", "Refaire");
			dictionary.Add("FontFamilys", "Le style de police");
			dictionary.Add("FontSizes", "taille de police");
			dictionary.Add("BackgroundColor", "Couleur de l'arrière plan");
			dictionary.Add("FontColor", "couleur de la police");
			dictionary.Add("FontBold", "Caractère gras");
			dictionary.Add("UnderLine", "Souligner");
			dictionary.Add("InsertImg", "Insérer une image");
			dictionary.Add("DeleteContent", "Suppression de contenu");
			dictionary.Add("AlignLeft", "Alignez à gauche");
			dictionary.Add("AlignCenter", "Aligner au centre");
			dictionary.Add("AlignRight", "Droite");
			dictionary.Add("Confirm", "confirmer");
			dictionary.Add("Cancel", "Annuler");
			dictionary.Add("DeleteFolderRemindTitle", "Supprimer le rappel de dossier");
			dictionary.Add("DeleteFolderRemindContent", "Il y a d'autres fichiers dans le dossier, confirmez la suppression?");
			dictionary.Add("Name", "Nom");
			dictionary.Add("Add", "Nouveau");
			dictionary.Add("ValidationRule", "Ne peux pas être vide");
			dictionary.Add("SelectedFolderRemind", "Veuillez sélectionner un dossier");
			dictionary.Add("DeletedSelectedRemin", "Aucun élément actuellement sélectionné");
			dictionary.Add("MemoRandum", "mémorandum");
			dictionary.Add("Exitboot", "Quitter le démarrage");
			dictionary.Add("Previous", "précédent");
			dictionary.Add("Next", "L'étape suivante");
			dictionary.Add("Welcome", "Bienvenue dans Mémo");
			countryDictionary.Add("fr", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "Mahnung");
			dictionary.Add("Header", "Notepad-Aufnahme ein gutes Leben");
			dictionary.Add("FileManager", "Dokumenten-Management");
			dictionary.Add("SaveAsCurrentFile", "Speichern Sie die aktuelle Editor-Datei");
			dictionary.Add("SaveAsCurrentFolder", "Speichern Sie den aktuellen Kategorieordner und die Editor-Datei");
			dictionary.Add("SaveAsAll", "Speichern Sie alle Dateien");
			dictionary.Add("Setting", "Installieren");
			dictionary.Add("AddFolder", "Neue Kategorie");
			dictionary.Add("AddFile", "Notizblock hinzufügen");
			dictionary.Add("Search", "suchen nach");
			dictionary.Add("Category", "Kategorie");
			dictionary.Add("NodePad", "Notizbuch");
			dictionary.Add("AddItem", "Hinzufügen");
			dictionary.Add("DeleteSelectedItem", "Löschen Sie das aktuell ausgewählte Element");
			dictionary.Add("Undo", "Rückgängig machen");
			dictionary.Add("Redo", "Wiederholen");
			dictionary.Add("FontFamilys", "Schriftstil");
			dictionary.Add("FontSizes", "Schriftgröße");
			dictionary.Add("BackgroundColor", "Hintergrundfarbe");
			dictionary.Add("FontColor", "Schriftfarbe");
			dictionary.Add("FontBold", "Fettgedruckte Schriftart");
			dictionary.Add("UnderLine", "Unterstreichen");
			dictionary.Add("InsertImg", "Bild einfügen");
			dictionary.Add("DeleteContent", "Entfernen von Inhalten");
			dictionary.Add("AlignLeft", "Linksbündig");
			dictionary.Add("AlignCenter", "Mitten ausrichten");
			dictionary.Add("AlignRight", "Rechtsbündig");
			dictionary.Add("Confirm", "bestätigen");
			dictionary.Add("Cancel", "stornieren");
			dictionary.Add("DeleteFolderRemindTitle", "Ordnererinnerung löschen");
			dictionary.Add("DeleteFolderRemindContent", "Es gibt andere Dateien im Ordner, Löschen bestätigen?");
			dictionary.Add("Name", "Name");
			dictionary.Add("Add", "Neu");
			dictionary.Add("ValidationRule", "Kann nicht leer sein");
			dictionary.Add("SelectedFolderRemind", "Bitte wählen Sie einen Ordner");
			dictionary.Add("DeletedSelectedRemin", "Derzeit sind keine Elemente ausgewählt");
			dictionary.Add("MemoRandum", "Memorandum");
			dictionary.Add("Exitboot", "Beenden Sie den Start");
			dictionary.Add("Previous", "Bisherige");
			dictionary.Add("Next", "Nächster Schritt");
			dictionary.Add("Welcome", "Willkommen im Notizbuch");
			countryDictionary.Add("de", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "บันทึก");
			dictionary.Add("Header", "Notepad- บันทึกชีวิตที่ดี");
			dictionary.Add("FileManager", "การจัดการเอกสาร");
			dictionary.Add("SaveAsCurrentFile", "บันทึกไฟล์ Notepad ปัจจุบัน");
			dictionary.Add("SaveAsCurrentFolder", "บันทึกโฟลเดอร์ประเภทปัจจุบันและไฟล์ notepad");
			dictionary.Add("SaveAsAll", "บันทึกไฟล์ทั้งหมด");
			dictionary.Add("Setting", "ติดตั้ง");
			dictionary.Add("AddFolder", "หมวดหมู่ใหม่");
			dictionary.Add("AddFile", "เพิ่มแผ่นจดบันทึก");
			dictionary.Add("Search", "ค้นหา");
			dictionary.Add("Category", "ประเภท");
			dictionary.Add("NodePad", "สมุดบันทึก");
			dictionary.Add("AddItem", "เพิ่ม");
			dictionary.Add("DeleteSelectedItem", "ลบรายการที่เลือกในปัจจุบัน");
			dictionary.Add("Undo", "เลิกทำ");
			dictionary.Add("Redo", "ทำซ้ำ");
			dictionary.Add("FontFamilys", "รูปแบบตัวอักษร");
			dictionary.Add("FontSizes", "ขนาดตัวอักษร");
			dictionary.Add("BackgroundColor", "สีพื้นหลัง");
			dictionary.Add("FontColor", "สีตัวอักษร");
			dictionary.Add("FontBold", "แบบอักษรหนา");
			dictionary.Add("UnderLine", "ขีดเส้นใต้");
			dictionary.Add("InsertImg", "แทรกรูปภาพ");
			dictionary.Add("DeleteContent", "การลบเนื้อหา");
			dictionary.Add("AlignLeft", "จัดชิดซ้าย");
			dictionary.Add("AlignCenter", "จัดกึ่งกลาง");
			dictionary.Add("AlignRight", "ขวา");
			dictionary.Add("Confirm", "ยืนยัน");
			dictionary.Add("Cancel", "ยกเลิก");
			dictionary.Add("DeleteFolderRemindTitle", "ลบการแจ้งเตือนโฟลเดอร์");
			dictionary.Add("DeleteFolderRemindContent", "มีไฟล์อื่นในโฟลเดอร์ยืนยันการลบหรือไม่");
			dictionary.Add("Name", "ชื่อ");
			dictionary.Add("Add", "ใหม่");
			dictionary.Add("ValidationRule", "ต้องไม่ว่างเปล่า");
			dictionary.Add("SelectedFolderRemind", "กรุณาเลือกโฟลเดอร์");
			dictionary.Add("DeletedSelectedRemin", "ไม่มีรายการที่ถูกเลือกในปัจจุบัน");
			dictionary.Add("MemoRandum", "บันทึก");
			dictionary.Add("Exitboot", "ออกจากการบูต");
			dictionary.Add("Previous", "ก่อน");
			dictionary.Add("Next", "ขั้นตอนต่อไป");
			dictionary.Add("Welcome", "ยินดีต้อนรับสู่บันทึก");
			countryDictionary.Add("th", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "Nhật ký");
			dictionary.Add("Header", "Ghi lại cuộc sống tốt đẹp");
			dictionary.Add("FileManager", "Quản lý tài liệu");
			dictionary.Add("SaveAsCurrentFile", "Lưu tập tin notepad hiện tại");
			dictionary.Add("SaveAsCurrentFolder", "Lưu thư mục danh mục hiện tại và tập tin notepad");
			dictionary.Add("SaveAsAll", "Lưu tất cả các tập tin");
			dictionary.Add("Setting", "Thiết lập");
			dictionary.Add("AddFolder", "Thể loại mới");
			dictionary.Add("AddFile", "Thêm notepad");
			dictionary.Add("Search", "tìm kiếm");
			dictionary.Add("Category", "thể loại");
			dictionary.Add("NodePad", "sổ tay");
			dictionary.Add("AddItem", "Thêm vào");
			dictionary.Add("DeleteSelectedItem", "Xóa mục hiện đang được chọn");
			dictionary.Add("Undo", "Hoàn tác");
			dictionary.Add("Redo", "Làm lại");
			dictionary.Add("FontFamilys", "Kiểu chữ");
			dictionary.Add("FontSizes", "cỡ chữ");
			dictionary.Add("BackgroundColor", "màu nền");
			dictionary.Add("FontColor", "màu phông chữ");
			dictionary.Add("FontBold", "Kiểu chữ in đậm");
			dictionary.Add("UnderLine", "Gạch chân");
			dictionary.Add("InsertImg", "Chèn ảnh");
			dictionary.Add("DeleteContent", "Xóa nội dung");
			dictionary.Add("AlignLeft", "Căn trái");
			dictionary.Add("AlignCenter", "Căn giữa");
			dictionary.Add("AlignRight", "Căn phải");
			dictionary.Add("Confirm", "xác nhận");
			dictionary.Add("Cancel", "hủy bỏ");
			dictionary.Add("DeleteFolderRemindTitle", "Xóa lời nhắc thư mục");
			dictionary.Add("DeleteFolderRemindContent", "Có các tập tin khác trong thư mục, xác nhận xóa?");
			dictionary.Add("Name", "Tên");
			dictionary.Add("Add", "Mới");
			dictionary.Add("ValidationRule", "Không thể để trống");
			dictionary.Add("SelectedFolderRemind", "Vui lòng chọn một thư mục");
			dictionary.Add("DeletedSelectedRemin", "Không có mục nào được chọn");
			dictionary.Add("MemoRandum", "bản ghi nhớ");
			dictionary.Add("Exitboot", "Thoát khởi động");
			dictionary.Add("Previous", "Trước");
			dictionary.Add("Next", "Bước tiếp theo");
			dictionary.Add("Welcome", "Chào mừng đến với Nhật ký");
			countryDictionary.Add("vi", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "Diario Recordatorio");
			dictionary.Add("Header", "Bloc de notas-grabar una buena vida");
			dictionary.Add("FileManager", "Gestión de documentos");
			dictionary.Add("SaveAsCurrentFile", "Guardar archivo de bloc de notas actual");
			dictionary.Add("SaveAsCurrentFolder", "Guardar la carpeta de categoría actual y el archivo de bloc de notas");
			dictionary.Add("SaveAsAll", "Guardar todos los archivos");
			dictionary.Add("Setting", "Preparar");
			dictionary.Add("AddFolder", "Nueva categoría");
			dictionary.Add("AddFile", "Agregar bloc de notas");
			dictionary.Add("Search", "buscar");
			dictionary.Add("Category", "categoría");
			dictionary.Add("NodePad", "cuaderno");
			dictionary.Add("AddItem", "Añadir");
			dictionary.Add("DeleteSelectedItem", "Eliminar el elemento seleccionado actualmente");
			dictionary.Add("Undo", "Deshacer");
			dictionary.Add("Redo", "Rehacer");
			dictionary.Add("FontFamilys", "Estilo de fuente");
			dictionary.Add("FontSizes", "tamaño de fuente");
			dictionary.Add("BackgroundColor", "color de fondo");
			dictionary.Add("FontColor", "color de fuente");
			dictionary.Add("FontBold", "Negrita");
			dictionary.Add("UnderLine", "Subrayar");
			dictionary.Add("InsertImg", "Insertar imagen");
			dictionary.Add("DeleteContent", "Eliminación de contenido");
			dictionary.Add("AlignLeft", "Alinear a la izquierda");
			dictionary.Add("AlignCenter", "Alinear al centro");
			dictionary.Add("AlignRight", "Derecha");
			dictionary.Add("Confirm", "confirmar");
			dictionary.Add("Cancel", "cancelar");
			dictionary.Add("DeleteFolderRemindTitle", "Eliminar recordatorio de carpeta");
			dictionary.Add("DeleteFolderRemindContent", "Hay otros archivos en la carpeta, ¿confirma la eliminación?");
			dictionary.Add("Name", "nombre");
			dictionary.Add("Add", "Nuevo");
			dictionary.Add("ValidationRule", "No puede estar vacío");
			dictionary.Add("SelectedFolderRemind", "Por favor seleccione una carpeta");
			dictionary.Add("DeletedSelectedRemin", "No hay elementos seleccionados actualmente");
			dictionary.Add("MemoRandum", "memorándum");
			dictionary.Add("Exitboot", "Salir de arranque");
			dictionary.Add("Previous", "Anterior");
			dictionary.Add("Next", "Próximo paso");
			dictionary.Add("Welcome", "Bienvenido a Diario Recordatorio");
			countryDictionary.Add("es", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "Diário");
			dictionary.Add("Header", "Bloco de notas-gravar uma boa vida");
			dictionary.Add("FileManager", "Gerenciamento de documento");
			dictionary.Add("SaveAsCurrentFile", "Salvar arquivo atual do bloco de notas");
			dictionary.Add("SaveAsCurrentFolder", "Salvar a pasta da categoria atual e o arquivo do bloco de notas");
			dictionary.Add("SaveAsAll", "Salve todos os arquivos");
			dictionary.Add("Setting", "Configuração");
			dictionary.Add("AddFolder", "Nova categoria");
			dictionary.Add("AddFile", "Adicionar bloco de notas");
			dictionary.Add("Search", "procurar por");
			dictionary.Add("Category", "categoria");
			dictionary.Add("NodePad", "caderno");
			dictionary.Add("AddItem", "Adicionar");
			dictionary.Add("DeleteSelectedItem", "Excluir o item atualmente selecionado");
			dictionary.Add("Undo", "Desfazer");
			dictionary.Add("Redo", "Refazer");
			dictionary.Add("FontFamilys", "Estilo de fonte");
			dictionary.Add("FontSizes", "tamanho da fonte");
			dictionary.Add("BackgroundColor", "cor de fundo");
			dictionary.Add("FontColor", "cor da fonte");
			dictionary.Add("FontBold", "Negrito");
			dictionary.Add("UnderLine", "Sublinhado");
			dictionary.Add("InsertImg", "Inserir imagem");
			dictionary.Add("DeleteContent", "Remoção de conteúdo");
			dictionary.Add("AlignLeft", "Alinhar à esquerda");
			dictionary.Add("AlignCenter", "Alinhar ao centro");
			dictionary.Add("AlignRight", "Direita");
			dictionary.Add("Confirm", "confirme");
			dictionary.Add("Cancel", "cancelar");
			dictionary.Add("DeleteFolderRemindTitle", "Excluir lembrete de pasta");
			dictionary.Add("DeleteFolderRemindContent", "Existem outros arquivos na pasta, confirmar a exclusão?");
			dictionary.Add("Name", "nome");
			dictionary.Add("Add", "Novo");
			dictionary.Add("ValidationRule", "Não pode estar vazio");
			dictionary.Add("SelectedFolderRemind", "Por favor selecione uma pasta");
			dictionary.Add("DeletedSelectedRemin", "Nenhum item selecionado no momento");
			dictionary.Add("MemoRandum", "memorando");
			dictionary.Add("Exitboot", "Sair da inicialização");
			dictionary.Add("Previous", "Anterior");
			dictionary.Add("Next", "Próxima Etapa");
			dictionary.Add("Welcome", "Bem-vindo ao Diário");
			countryDictionary.Add("pt", dictionary);
			dictionary = new Dictionary<string, string>();
			dictionary.Add("Title", "Memo");
			dictionary.Add("Header", "Notepad-record a good life");
			dictionary.Add("FileManager", "Document management");
			dictionary.Add("SaveAsCurrentFile", "Save current notepad file");
			dictionary.Add("SaveAsCurrentFolder", "Save current category folder and notepad file");
			dictionary.Add("SaveAsAll", "Save all files");
			dictionary.Add("Setting", "settings");
			dictionary.Add("AddFolder", "New category");
			dictionary.Add("AddFile", "Add notepad");
			dictionary.Add("Search", "Search For");
			dictionary.Add("Category", "Category");
			dictionary.Add("NodePad", "NodePad");
			dictionary.Add("AddItem", "AddItem");
			dictionary.Add("DeleteSelectedItem", "Delete the currently selected item");
			dictionary.Add("Undo", "Undo");
			dictionary.Add("Redo", "Redo");
			dictionary.Add("FontFamilys", "Font style");
			dictionary.Add("FontSizes", "Font Sizes");
			dictionary.Add("BackgroundColor", "Background Color");
			dictionary.Add("FontColor", "Font Color");
			dictionary.Add("FontBold", "Font Bold");
			dictionary.Add("UnderLine", "UnderLine");
			dictionary.Add("InsertImg", "Insert Image");
			dictionary.Add("DeleteContent", "Content removal");
			dictionary.Add("AlignLeft", "Align Left");
			dictionary.Add("AlignCenter", "Align Center");
			dictionary.Add("AlignRight", "Align Right");
			dictionary.Add("Confirm", "Confirm");
			dictionary.Add("Cancel", "Cancel");
			dictionary.Add("DeleteFolderRemindTitle", "Delete folder reminder");
			dictionary.Add("DeleteFolderRemindContent", "There are other files in the folder, confirm deletion?");
			dictionary.Add("Name", "Name");
			dictionary.Add("Add", "Add");
			dictionary.Add("ValidationRule", "Can not be empty");
			dictionary.Add("SelectedFolderRemind", "Please select a folder");
			dictionary.Add("DeletedSelectedRemin", "No items currently selected");
			dictionary.Add("MemoRandum", "MemoRandum");
			dictionary.Add("Exitboot", "Exit Boot");
			dictionary.Add("Previous", "Previous");
			dictionary.Add("Next", "Next");
			dictionary.Add("Welcome", "Welcome to Memo");
			countryDictionary.Add("en", dictionary);
		}

		/// <summary>
		/// 取用户界面语言，词典中没有则用英语，设为当前语言
		/// </summary>
		public static void LoadLanguage()
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			if (!CountryDictionary.Keys.Any(key => culture.Name.StartsWith(key)))
			{
				culture = new CultureInfo("en-US");
			}
			Thread.CurrentThread.CurrentCulture = culture;
		}

		/// <summary>
		/// 当前语言名，例如 "zh-CN"
		/// </summary>
		public static string Getlanguage => Thread.CurrentThread.CurrentCulture.Name;

		/// <summary>
		/// 语言的两字母代码，例如 "zh-CN" 得 "zh"
		/// </summary>
		public static string GetLanguage(string name)
		{
			return new CultureInfo(name).TwoLetterISOLanguageName;
		}

		public static string GetValue(string key)
		{
			CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
			foreach (KeyValuePair<string, Dictionary<string, string>> country in CountryDictionary)
			{
				if (!currentCulture.Name.StartsWith(country.Key))
				{
					continue;
				}
				return country.Value[key];
			}
			return CountryDictionary["en"][key];
		}
	}

	public class TopMostTool
	{
		[DllImport("User32.dll")]
		public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

		[DllImport("user32.dll")]
		public static extern int SetForegroundWindow(IntPtr hWnd);
	}
}

namespace NodePad.Client.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager resourceManager = (resourceMan = new global::System.Resources.ResourceManager("NodePad.Client.Properties.Resources", typeof(Resources).Assembly));
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal Resources()
		{
		}
	}
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)(object)global::System.Configuration.ApplicationSettingsBase.Synchronized((global::System.Configuration.ApplicationSettingsBase)(object)new Settings());

		public static Settings Default => defaultInstance;
	}
}

namespace NodePad.Client.Model
{
	public class MemoItemModel : ViewModelBase
	{
		private string id;

		private string name;

		private string tooptil;

		private int index;

		private bool isSelected;

		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				Set("ID", ref id, value);
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				Set("Name", ref name, value);
			}
		}

		public string Tooptil
		{
			get
			{
				return tooptil;
			}
			set
			{
				Set("Tooptil", ref tooptil, value);
			}
		}

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				Set("Index", ref index, value);
			}
		}

		public bool IsSelected
		{
			get
			{
				return isSelected;
			}
			set
			{
				Set("IsSelected", ref isSelected, value);
			}
		}

		public ObservableCollection<NodeItem> NodeItems { get; set; }
	}
}

namespace NodePad.Client.Model
{
	public class NodeItem : ViewModelBase
	{
		private string id;

		private string name;

		private string tooptil;

		private int index;

		private bool isSelected;

		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				Set("ID", ref id, value);
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				Set("Name", ref name, value);
			}
		}

		public string Tooptil
		{
			get
			{
				return tooptil;
			}
			set
			{
				Set("Tooptil", ref tooptil, value);
			}
		}

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				Set("Index", ref index, value);
			}
		}

		public bool IsSelected
		{
			get
			{
				return isSelected;
			}
			set
			{
				Set("IsSelected", ref isSelected, value);
			}
		}

		public string FileFullName { get; set; }

		public FlowDocument FlowDocument { get; set; } = new FlowDocument();
	}
}
