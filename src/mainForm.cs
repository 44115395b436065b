/*
 * Main window of a serial-port configurator. It loads an XML library or configuration file into
 * two tree views, exchanges data with devices on a bus, and saves the configuration together with
 * a text report. The constructor sets every icon to its start-up state and opens a log. The Load
 * handler fills the port list and wires drag-and-drop and the edit handlers of the parameter
 * controls built in code. Opening the port enables the exchange buttons, and a device scan then
 * enables firmware upload and the Address/Parameter switch. Device, group, variable and parameter
 * data live in shared lists that the file, scan and report code all read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Xml.Serialization;

using Connect_configurator.Properties;


namespace Connect_configurator
{
    public partial class mainForm : Form
    {


        public object selectedSender;
        public TreeViewEventArgs selectedArgs;

        private RectangleF tabTextArea0;
        private RectangleF tabTextArea1;
        private RectangleF tabTextArea2;
        private RectangleF tabTextArea3;

        private TreeNode activenode;
        private TreeNode deletenode;
        private TreeNode activesecretnode;

        private double progresbaradd;
        private double progressbar;

        private TreeNode param1node;
        private TreeNode param2node;
        private TreeNode param3node;
        private TreeNode param4node;
        private TreeNode param5node;
        private TreeNode param6node;

        private TreeNode param1secretnode;
        private TreeNode param2secretnode;
        private TreeNode param3secretnode;
        private TreeNode param4secretnode;
        private TreeNode param5secretnode;
        private TreeNode param6secretnode;

        /// <summary>
        /// The constructor shows the Russian flag icon as active and the other three as passive, so
        /// the icons match this starting value.
        /// </summary>
        public string currentlang = "rus"; //language init "rus" - default

        //Variables declaration

        private bool AddrParam = true; // флаг переключения режимов Адрес/Параметр default=true;
        /// <summary>
        /// The scan button sets this to true just before it calls dataExchange, so the exchange
        /// code can tell a scan from other requests.
        /// </summary>
        private bool Getpassport = false;

        public bool Anycomand = false;
        public string AnyComandText = "";

        private Image BigLogo = Connect_configurator.Properties.Resources.Ixraria_logo;


        /// <summary>
        /// Each field reads its image from the resource class once, when the form is built. The
        /// handlers then swap these stored Image objects between controls instead of reading
        /// resources on every click.
        /// </summary>
        private Image OpenFile = Connect_configurator.Properties.Resources.icon_open_32_32_blue;

        //Иконки для отображения состояния СОМ-порта и выбора языка
        private Image USBactive = Connect_configurator.Properties.Resources.icon_USB_32_32_blue;
        /// <summary>
        /// Passive and active forms come in pairs. Grey marks a control as unusable and blue as
        /// usable, and pictureBox_connect1_Click switches the port-dependent buttons between them
        /// when the port closes or opens.
        /// </summary>
        private Image USBpassive = Connect_configurator.Properties.Resources.icon_USB_32_32_grey;
        private Image NoConnect = Connect_configurator.Properties.Resources.icon_disconnected_all_32_32_red;
        private Image Connect = Connect_configurator.Properties.Resources.icon_connected_32_32_blue;
        private Image Ukractive = Connect_configurator.Properties.Resources.icon_UA_22_22_blue;
        private Image Ukrpassive = Connect_configurator.Properties.Resources.icon_UA_22_22_grey;
        private Image Rusactive = Connect_configurator.Properties.Resources.icon_RU_22_22_blue;
        private Image Ruspassive = Connect_configurator.Properties.Resources.icon_RU_22_22_grey;
        private Image Engactive = Connect_configurator.Properties.Resources.icon_EN_22_22_blue;
        private Image Engpassive = Connect_configurator.Properties.Resources.icon_EN_22_22_grey;
        private Image Plactive = Connect_configurator.Properties.Resources.icon_PL_22_22_blue;
        private Image Plpassive = Connect_configurator.Properties.Resources.icon_PL_22_22_grey;

        private Image ReloadPorts = Connect_configurator.Properties.Resources.icon_refresh_32_32_blue;
        private Image ConnectPortactive = Connect_configurator.Properties.Resources.icon_connect_32_32_blue;
        private Image ConnectPortpassive = Connect_configurator.Properties.Resources.icon_connect_32_32_grey;
        private Image SaveFileactive = Connect_configurator.Properties.Resources.icon_save_32_32_blue;
        private Image SaveFilepassive = Connect_configurator.Properties.Resources.icon_save_32_32_grey;
        private Image Eyeactive = Connect_configurator.Properties.Resources.icon_eye_32_32_blue;
        private Image Eyepassive = Connect_configurator.Properties.Resources.icon_eye_32_32_grey;
        private Image Restoreactive = Connect_configurator.Properties.Resources.icon_restore_32_32_blue;
        private Image Restorepassive = Connect_configurator.Properties.Resources.icon_restore_32_32_grey;
        private Image Selectactive = Connect_configurator.Properties.Resources.icon_accept_32_32_blue;
        private Image Selectpassive = Connect_configurator.Properties.Resources.icon_accept_32_32_grey;
        private Image Clearactive = Connect_configurator.Properties.Resources.icon_cancel_32_32_blue;
        private Image Clearpassive = Connect_configurator.Properties.Resources.icon_cancel_32_32_grey;
        private Image Minusactive = Connect_configurator.Properties.Resources.icon_minus_32_32_blue;
        private Image Minuspassive = Connect_configurator.Properties.Resources.icon_minus_32_32_grey;
        private Image Searchactive = Connect_configurator.Properties.Resources.icon_SEARCH_22_22_blue;
        private Image Searchpassive = Connect_configurator.Properties.Resources.icon_SEARCH_22_22_grey;
        private Image Treeactive = Connect_configurator.Properties.Resources.icon_TREE_22_22_blue;
        private Image Treepassive = Connect_configurator.Properties.Resources.icon_TREE_22_22_grey;

        private Image Bootactive = Connect_configurator.Properties.Resources.icon_firmware_32_32_blue;
        /// <summary>
        /// pbBoot starts with the grey image and gets the blue one, and is enabled, only in
        /// pbGetpassport_Click, after a scan.
        /// </summary>
        private Image Bootpassive = Connect_configurator.Properties.Resources.icon_firmware_32_32_grey;

        private Image EraseGrey = Connect_configurator.Properties.Resources.icon_erase_32_32_grey;
        private Image EraseBlue = Connect_configurator.Properties.Resources.icon_erase_32_32_blue;
        private Image TerminalGrey = Connect_configurator.Properties.Resources.icon_monitor_32_32_grey;
        private Image TerminalBlue = Connect_configurator.Properties.Resources.icon_monitor_32_32_blue;
        private Image SendGrey = Connect_configurator.Properties.Resources.icon_send_32_32_grey;
        private Image SendBlue = Connect_configurator.Properties.Resources.icon_send_32_32_blue;
        private Image RequestGrey = Connect_configurator.Properties.Resources.icon_request_32_32_grey;
        private Image RequestBlue = Connect_configurator.Properties.Resources.icon_request_32_32_blue;
        private Image AddressBlue = Connect_configurator.Properties.Resources.icon_A_32_32_blue;
        /// <summary>
        /// pbAP starts with the grey "A" image. A scan gives it the blue "A" image, showing Address
        /// mode.
        /// </summary>
        private Image AddressGrey = Connect_configurator.Properties.Resources.icon_A_32_32_grey;
        private Image ParamBlue = Connect_configurator.Properties.Resources.icon_П_32_32_blue;
        private Image ParamGrey = Connect_configurator.Properties.Resources.icon_П_32_32_grey;




        //По-умолчанию выставлено количество параметров в одной порции = 1
        //для режима запроса по Адресу
        //Максимальное количество параметров в порции=6.
        private int ParamsPortion = 1;                         

        //Объявляем списки для девайсов, групп и параметров
        private List<Device> AllDevices = new List<Device>();
        /// <summary>
        /// Items refer to one another by list position. A group's parrentDevice is compared with an
        /// index into AllDevices, its parrentGroup with an index into AllGroups, and a parameter's
        /// parrentGroup with an index into AllGroups. Removing or reordering entries in one list
        /// without renumbering the others breaks these links, and the report in
        /// pictureBox_save_Click then pairs the wrong items.
        /// </summary>
        private List<Group> AllGroups = new List<Group>();
        private List<Variable> AllVariables = new List<Variable>();
        private List<Parametr> AllParametrs = new List<Parametr>();
        
        //Объявление списков для параметров и адресов устройств
        //при обмене с устройствами
        //новая схема обработки и хранения запроса и ответа при обмене с устройствами
        private List<Command> AllCommands = new List<Command>();
        private List<string> sendParams = new List<string>();
        private List<string> sendAddress = new List<string>();
        
        //Объявление глобальных переменных для обработки событий от порта
        //Адрес устройства, которое производит обмен
        private string globaladdress = ""; 
        
        //Флаги для обработки событий от порта
        //Флаг устройства. Определяет тип полученного ответа
        // Если рут - прорабатывается алгоритм чтения ответов при смене рут-устройства
        private bool deviceflag = false;
        
        //Количество попыток отправки команды rx_stop
        private int totaltry = 20;

        //Глобальная переменная для хранения радиопара из 
        //борта сервера для 2х мод
        private string globalmessage = "";
        
        //Количество необходимых к передаче параметров для формирования бита синхронизации
        private int paramscount = 0; 


        //Обработка рассинхронизации пакетов на девайсах
        //Счетчик  попыток отправить одни и теже данные
        private int badsendcount = 0; 
        //Отправленный дифф пакет на девайс
        private string badsendmessage = null;


        //Буфер для входных сообщений при передачи копии устройства
        //при отладке сервера приходили пакеты, разнесенные по времени 
        //более нескольких сек. Пакет != строка
        //необходимо объединить полученные части в одну строку для дальнейшей 
        //обработки целым пакетом
        private string fullinput = null;
        
        //Вспомогательный флаг для блокировки событий SelectedIndexChanged (WF)
        private bool block = false;

        //Флаги для отслеживания изменений размеров окон деревьев
        bool tvVariablesOpen = false;
        bool tvMainOpen = false;
        
        bool flag = true;
        bool selectOnDragOver = true;

        private bool paramschecked = false;
        private bool configflag = false;


        //Элементы управления для отображения параметров устройств в постоянных полях
        private TextBox textBoxAddress = new TextBox();
        private Label labelAddress = new Label();

        /// <summary>
        /// Each of the six parameter slots has a text box, a label, a check box and a combo box,
        /// all created here rather than by InitializeComponent. mainForm_Load subscribes each
        /// slot's TextChanged, CheckedChanged and SelectedIndexChanged events to the matching
        /// numbered handler, so a new slot also needs its handlers wired there.
        /// </summary>
        private TextBox textBoxParam1 = new TextBox();
        private Label labelParam1 = new Label();
        private CheckBox checkBoxParam1 = new CheckBox();
        private ComboBox comboBoxParam1 = new ComboBox();

        private TextBox textBoxParam2 = new TextBox();
        private Label labelParam2 = new Label();
        private CheckBox checkBoxParam2 = new CheckBox();
        private ComboBox comboBoxParam2 = new ComboBox();

        private TextBox textBoxParam3 = new TextBox();
        private Label labelParam3 = new Label();
        private CheckBox checkBoxParam3 = new CheckBox();
        private ComboBox comboBoxParam3 = new ComboBox();

        private TextBox textBoxParam4 = new TextBox();
        private Label labelParam4 = new Label();
        private CheckBox checkBoxParam4 = new CheckBox();
        private ComboBox comboBoxParam4 = new ComboBox();

        private TextBox textBoxParam5 = new TextBox();
        private Label labelParam5 = new Label();
        private CheckBox checkBoxParam5 = new CheckBox();
        private ComboBox comboBoxParam5 = new ComboBox();

        private TextBox textBoxParam6 = new TextBox();
        private Label labelParam6 = new Label();
        private CheckBox checkBoxParam6 = new CheckBox();
        private ComboBox comboBoxParam6 = new ComboBox();
        
        
        //Элементы управления для отображения переменных узлов
        //в постоянных полях

        private Label labelCommandHeader = new Label();
        /// <summary>
        /// The two command text boxes get TextChanged handlers in mainForm_Load, the same way as
        /// the parameter boxes.
        /// </summary>
        private Label labelCommandHeader2 = new Label();
        private Label labelCommand1 = new Label();
        private TextBox textBoxCommand1 = new TextBox();
        private Label labelCommand2 = new Label();
        private TextBox textBoxCommand2 = new TextBox();

        private string prefix = "$";

        //Объявление узлов xml
        //Имя узла
        private string XmlNodeTag = "    ";
       
        //Атрибуты узлов с необходимыми параметрами
        private string XmlNodeTextAtt = "text";
        private string XmlNodeTextAtt2 = "text";
        private string XmlNodeTextAtt3 = "text";
        private string XmlNodeTextAtt4 = "text";

        //Значения атрибутов - переключателей ("В конфигурацию")
        private string Attvalue = "text";
        private string Attvalue2 = "text";
        private string Attvalue3 = "text";
        private string Attvalue4 = "text";

        #region Переменные для локализации

        // Строки для локализации Интерфейса главной формы 

        private string labelComPortClose = "COM-port програматора закрыт"; 
        private string labelComPortOpen = "COM-port програматора открыт";
        private string sendCommand = "Отправить команду ";
        /// <summary>
        /// InitToolTips reads these tooltip texts once, during Load. SetToolTip keeps the string it
        /// was given, so putting new text into these fields later does not change a tooltip until
        /// InitToolTips runs again.
        /// </summary>
        private string ttOpenCloseTree = "Развернуть/свернуть дерево";
        private string ttClearProject = "Очистить проект";
        private string ttSearchMainTree = "Поиск в дереве проекта";
        private string ttSearchVarTree = "Поиск в дереве переменных";
        private string ttClearSerch = "Очистить строку поиска";
        private string ttSelectVar = "Выбрать все параметры/отменить выбор";
        private string ttOpenFile = "Открыть библиотечный/конфигурационный файл";
        private string ttSaveFile = "Сохранить текущую конфигурацию в файл";
        private string ttSaveDefault = "Установить для всех параметров значения по-умолчанию";
        private string ttDelDevice = "Удалить выбранное устройство из проекта";
        private string ttGetPassport = "Сканирование сети с целью поиска подключенных устройств";
        private string ttBoot = "Обновить прошивку устройства";
        private string ttSwichMode = "Переключение режима Адрес/Параметр";
        private string ttTerminal = "Окно терминала";
        private string ttParamsRequest = "Запрос параметров";
        private string ttParamsSend = "Отправка параметров";

        //Объявление и инициализация локализованных строк
        //для сообщений сообщающих об ошибках

        private string mbComError = "Ошибка при отключении от выбранного порта";
        private string mbError = "Ошибка";

        private string mbComError2 = "Ошибка при установке соединения с выбранным портом";

        private string winOpenFile = "Открытие файла библиотеки либо файла конфигурации";
        /// <summary>
        /// The open and save dialogs share this filter, so both list only .xml files.
        /// </summary>
        private string winOpenFileFilter = "Файлы (*.xml)|*.xml";

        private string winSaveFile = "Сохранение конфигурационного файла";

                
        private string mbSelectDevice = "Выберите одно устройство из списка";
        private string mbSelectDevice2 = "При отправке прошивки может быть выбрано только одно устройство";
        private string mbNoAddress = "Нельзя отправить параметры на устройство без адреса";

        private string winOpenFileFilter2 = "Файлы (*.bin)|*.bin";
        private string winOpenFile2 = "Открытие файла с прошивкой";
        private string mbNoFirmWare = "Не выбран файл с прошивкой";

        private string mbBootStart = "Начинаем прошивку устройства. Процесс займет несколько минут";
        private string mbBootError = "В процессе очистки памяти произошла ошибка: ";
        private string mbBootError2 = "Отправка блока данных закончилась ошибкой: ";
        private string mbBootError3 = "При отправке блока ";
        private string mbBootError4 = " не получен ответ от устройства. Передача прошивки прекращена";
        private string mbBootFinish = "Прошивка устройства завершена";

        private string mbSendError = "Обнаружены дубликаты адресов. Данная ситуация недопустима. Отправка настроек в систему прекращена";
        private string mbAddressSave = "У вас остались несохраненные адреса. Вы желаете применить изменения? При отказе - изменения будут отменены";
        private string mbTitleWarning = "Внимание"; 
        private string mbAddressSaveError = "Обнаружены дубликаты адресов. Данная ситуация недопустима. Отправка настроек в систему прекращена";
        private string mbNewAddress = "Новый адрес устройства ";
        
        private string mbNoCorrectAnswer = "Не получен корректный ответ на запрос ";
        private string mbVarMove = "Не получен корректный ответ на запрос ";
        private string mbVarMove2 = "Перемещение возможно только на CAN датчик";

        private string mbCheckAddress1 = "Для устройства ";
        private string mbCheckaddress2 = " не задан адрес";


        private string mbDataExchange = "Обмен информацией с шиной закончен";

        private string mbNeedBoot1 = "Прошивка устройства ";
        private string mbNeedBoot2 = " не соответствует библиотечному файлу.\nРекомендуем обновить прошивку устройства на актуальную";

        private string mbNeedLib1 = "Устройство ";
        private string mbNeedLib2 = " не найдено в библиотеке.\nОбратитесь к поставщику оборудования";

        private string mbRootError = "Ошибка при поиске корневого устройства";

        private string mbTitleInfo = "Информация";
        
        private string mbAddress = " с адресом ";
        private string mbAddress2 = " уже присутствует в конфигурации\nЗаменить существующую запись на новую?";

        private string mbAddressError = "Некорректное значение адреса устройства";
     

        Form_Terminal Form_T;
        static bool terminalWindow = false;
        /// <summary>
        /// Being static, one writer is shared by every mainForm instance. pictureBox_save_Click
        /// creates it, writes the report and closes it within one call.
        /// </summary>
        static StreamWriter swRepFile;

    

private IContainer components = null;
       
#endregion

        //Элементы управления главной формы
        private RadioButton radioButtonrequest;
        private RadioButton radioButtonsend;
        private PictureBox pictureBoxbitrek;
        private PictureBox pbclearall;
        private PictureBox pictureBox_usb;
        private PictureBox pbselectall;
        private PictureBox pictureBoxdefault;
        private PictureBox pictureBox_save;
        private PictureBox pictureBox_open;
        private PictureBox pictureBox_pl;
        private PictureBox pictureBox_portstatus;
        private Label labelportstatus;
        private PictureBox pictureBox_eng;
        private PictureBox pictureBox_rus;
        private PictureBox pictureBox_ukr;
        private Label labeltvVariablesHeader;
        private TreeView tvMainTree;
        private TreeView tvVariables;
        private Label labeltvMainTreeHeader;
        private Panel panelupmenu;
        private Panel paneldownmenu;
        private Panel panelmain;
        private Panel paneltabControl;
        private Panel paneltvMainTree;
        private Panel paneltvVariables;
        private PictureBox pictureBox_reload1;
        private PictureBox pictureBox_connect1;
        private Label portspeedlabel1;
        private Label portnamelabel1;
        private ComboBox portspeedcbox1;
        private ComboBox portnamecbox1;
        private ImageList imageList1;
        private PictureBox pbopenclose2;
        private PictureBox pbclearsearch2;
        private PictureBox pbsearchMain;
        private PictureBox pbopenclose1;
        private ToolTip toolTip1;
        /// <summary>
        /// pictureBox_connect1_Click uses IsOpen to decide whether a click closes or opens this
        /// port.
        /// </summary>
        private SerialPort serialPort1;
        private TextBox tbPassword;
        private Label labeltunes;
        private TextBox tbsearchMain;
        private TextBox tbsearchVar;
        private PictureBox pbsearchVar;
        private PictureBox pbClear;
        private PictureBox pbclearsearch1;
        private PictureBox pbDevremove;
        private PictureBox pbGetpassport;
        private PictureBox pbBoot;
        private Button button1;
        private Label label1;
        private Label label3;
        private ProgressBar progressBar1;
        private Panel panel1;
        private PictureBox pbAP;
        private PictureBox pbTerminal;
        private PictureBox pbSend;
        private PictureBox pbRequest;
        private Panel panel2trees;
        private PictureBox pbAccept;
        public TextBox tbCommandResult;
        public TextBox tbComResult;
        private Label label2;


        /// <summary>
        /// Builds the designer controls, then gives the picture boxes their start-up images. The
        /// Russian flag is active, the other languages are grey, the port and exchange buttons are
        /// grey, and the terminal button is blue. It then calls setPassiveFormState and records the
        /// start in the log.
        /// </summary>
        public mainForm()
        {
            // Must run before the assignments below, because it creates the picture boxes they
            // use. Setting an Image first would throw a NullReferenceException.
            InitializeComponent();


            pictureBoxbitrek.Image = BigLogo;
            pictureBox_usb.Image = USBpassive;
            pictureBox_portstatus.Image = NoConnect;
            pictureBox_rus.Image = Rusactive;
            pictureBox_pl.Image = Plpassive;
            pictureBox_ukr.Image = Ukrpassive;
            pictureBox_eng.Image = Engpassive;

            pictureBox_reload1.Image = ReloadPorts;
            pictureBox_connect1.Image = ConnectPortpassive;

            pbGetpassport.Image = Eyepassive;
            pbBoot.Image = Bootpassive;

            pbAP.Image = AddressGrey;
            // The terminal button starts blue even while the port is closed. Unlike the send and
            // request buttons, nothing here makes it wait for a connection.
            pbTerminal.Image = TerminalBlue;
            pbRequest.Image = RequestGrey;
            pbSend.Image = SendGrey;

           pbAccept.Image = Selectpassive;

           setPassiveFormState();

           LogFile.Create("LOG/", "log_");
           LogFile.Save("Application Started");
           
        }

        /// <summary>
        /// Fills the port list, attaches drag-and-drop handlers to both trees and change handlers
        /// to the controls built in code, and then sets the tooltips. Subscribing uses +=, so
        /// calling this again would attach each handler a second time and run it twice per event.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            //Получаем список доступных com-портов, выставляем скорость работы порта
            try
            {
                portnamecbox1.Items.Clear();
                // GetPortNames can return an empty array, which leaves the box empty without any
                // error. The names are added in the order returned, which is not sorted.
                string[] ports = SerialPort.GetPortNames();
                foreach (string port in ports)
                {
                    portnamecbox1.Items.Add(port);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            //Создаем делегат для обработки события таскания элемента из одного дерева в другое
            tvVariables.ItemDrag += new ItemDragEventHandler(tvVariables_ItemDrag);
            // Only tvVariables gets an ItemDrag handler here, but both trees get DragEnter and
            // DragDrop handlers. Items start their drag from the variables tree and can be dropped
            // on either tree.
            tvMainTree.DragEnter += new DragEventHandler(tvMainTree_DragEnter);
            tvVariables.DragEnter += new DragEventHandler(tvVariables_DragEnter);
            tvVariables.DragOver += new DragEventHandler(tvVariables_DragOver);
            tvMainTree.DragDrop += new DragEventHandler(tvMainTree_DragDrop);
            tvVariables.DragDrop += new DragEventHandler(tvVariables_DragDrop);
            
            //Создаем делегаты для обработки событий присвоения изменения значения текстового поля параметра
            textBoxAddress.Leave += new EventHandler(textBoxAddress_Leave);
            
            // The address box reacts on Leave, so its handler runs once when focus moves away. The
            // parameter boxes react on TextChanged, so their handlers run on every keystroke,
            // including partial values while typing.
            checkBoxParam1.CheckedChanged += new EventHandler(checkBoxParam1_ChackedChanged);
            comboBoxParam1.SelectedIndexChanged += new EventHandler(comboBoxParam1_SelectedIndexChanged);
            textBoxParam1.TextChanged += new EventHandler(textBoxParam1_TextChanged);

            checkBoxParam2.CheckedChanged += new EventHandler(checkBoxParam2_ChackedChanged);
            comboBoxParam2.SelectedIndexChanged += new EventHandler(comboBoxParam2_SelectedIndexChanged);
            textBoxParam2.TextChanged += new EventHandler(textBoxParam2_TextChanged);

            checkBoxParam3.CheckedChanged += new EventHandler(checkBoxParam3_ChackedChanged);
            comboBoxParam3.SelectedIndexChanged += new EventHandler(comboBoxParam3_SelectedIndexChanged);
            textBoxParam3.TextChanged += new EventHandler(textBoxParam3_TextChanged);

            checkBoxParam4.CheckedChanged += new EventHandler(checkBoxParam4_ChackedChanged);
            comboBoxParam4.SelectedIndexChanged += new EventHandler(comboBoxParam4_SelectedIndexChanged);
            textBoxParam4.TextChanged += new EventHandler(textBoxParam4_TextChanged);

            checkBoxParam5.CheckedChanged += new EventHandler(checkBoxParam5_ChackedChanged);
            comboBoxParam5.SelectedIndexChanged += new EventHandler(comboBoxParam5_SelectedIndexChanged);
            textBoxParam5.TextChanged += new EventHandler(textBoxParam5_TextChanged);

            checkBoxParam6.CheckedChanged += new EventHandler(checkBoxParam6_ChackedChanged);
            comboBoxParam6.SelectedIndexChanged += new EventHandler(comboBoxParam6_SelectedIndexChanged);
            textBoxParam6.TextChanged += new EventHandler(textBoxParam6_TextChanged);

            //Создаем делегаты для изменения атрибута переменных узла
            textBoxCommand1.TextChanged += new EventHandler(textBoxCommand1_TextChanged);
            textBoxCommand2.TextChanged += new EventHandler(textBoxCommand2_TextChanged);


            InitToolTips(); //делаем подсказки
        }

        /// <summary>
        /// Turns on balloon style and gives each button its localized hint. Both tree
        /// expand/collapse buttons share one text, as do both search-clear buttons.
        /// </summary>
        private void InitToolTips()
        {
            toolTip1.IsBalloon = true;
            toolTip1.SetToolTip(pbopenclose1, ttOpenCloseTree);
            toolTip1.SetToolTip(pbopenclose2, ttOpenCloseTree);
            toolTip1.SetToolTip(pbclearall, ttClearProject);
            toolTip1.SetToolTip(pbsearchMain, ttSearchMainTree);
            toolTip1.SetToolTip(pbsearchVar, ttSearchVarTree);
            toolTip1.SetToolTip(pbclearsearch1, ttClearSerch);
            toolTip1.SetToolTip(pbclearsearch2, ttClearSerch);
            toolTip1.SetToolTip(pbselectall, ttSelectVar);
            toolTip1.SetToolTip(pictureBox_open, ttOpenFile);
            toolTip1.SetToolTip(pictureBox_save, ttSaveFile);
            toolTip1.SetToolTip(pictureBoxdefault, ttSaveDefault);
            toolTip1.SetToolTip(pbDevremove, ttDelDevice);
            toolTip1.SetToolTip(pbGetpassport, ttGetPassport);
            toolTip1.SetToolTip(pbBoot, ttBoot);
            toolTip1.SetToolTip(pbAP, ttSwichMode);
            toolTip1.SetToolTip(pbTerminal, ttTerminal);
            toolTip1.SetToolTip(pbRequest, ttParamsRequest);
            toolTip1.SetToolTip(pbSend, ttParamsSend);

        }

        #region Обработка событий от кнопок

      

        
        //Обработка событий от кнопок работы со File

        //Обновление списка Com-портов
        private void pictureBox_reload1_Click(object sender, EventArgs e)
        {
            // Clearing first keeps names from an earlier scan from piling up, and ports that are
            // gone drop out of the list. The port already open in serialPort1 is not touched, even
            // if its name is no longer listed.
            try
            {
                portnamecbox1.Items.Clear();
                string[] ports = SerialPort.GetPortNames();
                foreach (string port in ports)
                {
                    portnamecbox1.Items.Add(port);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Открытие/закрытие Com-порта
        //и установка адаптивного интерфейса состояния com-порта
        private void pictureBox_connect1_Click(object sender, EventArgs e)
        {
            // An open port is closed and the exchange buttons are greyed and disabled. A closed
            // port is opened with the chosen settings and those buttons are enabled.
            if (serialPort1.IsOpen)
            {
                try
                {
                    // If Close throws, the catch shows mbComError and none of the image or Enabled
                    // changes below run, so the form still shows the port as open.
                    serialPort1.Close();
                    pictureBox_connect1.Image = ConnectPortpassive;
                    labelportstatus.Text = labelComPortClose;
                    pictureBox_portstatus.Image = NoConnect;
                    pictureBox_usb.Enabled = false;
                    pictureBox_usb.Image = USBpassive;
                    
                    // Closing disables scanning, firmware upload, send, request and accept. pbAP
                    // keeps whatever state it had.
                    pbGetpassport.Image = Eyepassive;
                    pbGetpassport.Enabled = false;
                    pbBoot.Image = Bootpassive;
                    pbBoot.Enabled = false;
                    pbSend.Image = SendGrey;
                    pbRequest.Image = RequestGrey;
                    pbSend.Enabled = false;
                    pbRequest.Enabled = false;
                    pbAccept.Image = Selectpassive;
                    pbAccept.Enabled = false;
                    
                }
                catch
                {
                    MessageBox.Show(mbComError, mbError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // The port name and baud rate are taken from the combo boxes as typed. An empty
                // port name or an empty or non-numeric speed throws inside the try, so it gets
                // the same error message as a port that does not open.
                try
                {
                    serialPort1.PortName = portnamecbox1.Text;
                    serialPort1.BaudRate = Convert.ToInt32(portspeedcbox1.Text);
                    serialPort1.Open();
                    pictureBox_connect1.Image = ConnectPortactive;
                    labelportstatus.Text = labelComPortOpen;
                    pictureBox_portstatus.Image = Connect;
                    pictureBox_usb.Enabled = true;
                    pictureBox_usb.Image = USBactive;
                    // Opening enables scanning, send, request and accept, but not pbBoot. Firmware
                    // upload becomes available only after a scan.
                    pbGetpassport.Image = Eyeactive;
                    pbGetpassport.Enabled = true;
                    pbSend.Enabled = true;
                    pbRequest.Enabled = true;
                    pbSend.Image = SendBlue;
                    pbRequest.Image = RequestBlue;
                    pbAccept.Image = Selectactive;
                    pbAccept.Enabled = true;
                    
                }
                catch
                {
                    MessageBox.Show(mbComError2, mbError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //Открытие конфигурационного/библиотечного файла
        private void pictureBox_open_Click(object sender, EventArgs e)
        {
            // Every step of loading runs inside one try. An exception at any step skips the steps
            // after it, so a failure in createTrees, for example, leaves setActiveFormState and
            // the mode switch undone.
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = winOpenFile;
                openFileDialog.Filter = winOpenFileFilter;
                // A cancelled dialog changes nothing.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    // The file name goes straight to parseXML. createTrees runs after it, and
                    // setActiveFormState after both.
                    parseXML(filename);
                    createTrees();
                    setActiveFormState();
                    pbAP.Enabled = true;
                    AddrParam = !AddrParam; //Чтобы изменить состояние кнопки отправки - 
                                                 //перед отправкой, кнопка ведь переключит на другой режим
                                                 //Неаккуратно, но работает !!!
                    pbAP_Click(sender, e);
                }
            }
            catch (XmlException ex)
            {
                // XmlException has its own clause but is shown the same way as any other
                // exception: only its message, with no caption or icon.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Сохранение в выбранный пользователем конфигурационный файл
        private void pictureBox_save_Click(object sender, EventArgs e)
        {
            // Writes the tree through SerializeTreeView, then writes a separate text report under
            // Report/. A cancelled dialog writes neither.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = winSaveFile;
            saveFileDialog.Filter = winOpenFileFilter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename1 = saveFileDialog.FileName;
                SerializeTreeView(filename1);

                // Derives the bare file name for the report name. For example, "C:\cfg\bus1.xml"
                // gives "bus1". LastIndexOf returns -1 when there is no directory separator, and
                // index + 1 = 0 then keeps the whole string.
                int index = filename1.LastIndexOf(Path.DirectorySeparatorChar);
                filename1 = filename1.Substring(index + 1);
                // IndexOf takes the first dot, so "bus.v2.xml" gives "bus". The dialog's default
                // AddExtension appends .xml to a name typed without an extension, so a dot is
                // normally present.
                index = filename1.IndexOf('.');
                filename1 = filename1.Substring(0, index);

                // The timestamp in the name makes each report file unique per second.
                // FileMode.Append would add to an existing file of the same name. The relative
                // "Report/" folder is resolved against the current directory and is made there
                // when it is missing.
                Directory.CreateDirectory("Report");
                // The format dd.MM.yyyy_HHmmss puts day, month and year with dots, then hours,
                // minutes and seconds with no separator. StreamWriter writes UTF-8 by default, so
                // the Russian headings keep their characters.
                swRepFile = new StreamWriter(new FileStream("Report/rep_" + filename1 + "_" + DateTime.Now.ToString("dd.MM.yyyy_HHmmss") + ".txt", FileMode.Append));

                // Only devices whose name contains "TR" (case-sensitive) get a section. The
                // heading is written once for each such device, even when none of its groups pass
                // the test below.
                for (int i = 0; i < AllDevices.Count; i++)
                {


                    if (AllDevices[i].deviceName.Contains("TR"))
                    {
                        swRepFile.WriteLine("Настройки CAN-датчиков:\r\n");
                        for (int j = 0; j < AllGroups.Count; j++)
                        {
                            string canvarname = "";

                            // A group is reported only if it belongs to device i, its name
                            // contains both "CAN" and "(par", and its Variable differs from both
                            // the Russian and the English "not assigned" text.
                            if (AllGroups[j].parrentDevice == i && AllGroups[j].Name.Contains("CAN") && AllGroups[j].Name.Contains("(par") && (AllGroups[j].Variable != "не установлено" && AllGroups[j].Variable != "not assigned"))
                            {
                                // Searches the child groups of j that are named exactly "CAN" for
                                // the bus address parameter. The device whose deviceAddress equals
                                // that parameter's Value supplies the name. Each qualifying group
                                // costs groups × parameters × devices comparisons.
                                for (int h = 0; h < AllGroups.Count; h++)
                                {
                                    if (AllGroups[h].parrentGroup == j && AllGroups[h].Name == "CAN")
                                    {
                                        for (int s = 0; s < AllParametrs.Count; s++)
                                        {
                                            if (AllParametrs[s].parrentGroup == h && AllParametrs[s].Name == "Адрес на шине CONNECT-BUS")
                                            {
                                                for (int d = 0; d < AllDevices.Count; d++)
                                                {
                                                    // When several devices share the address, the last
                                                    // match in AllDevices wins. When none matches,
                                                    // canvarname stays empty.
                                                    if(AllDevices[d].deviceAddress==AllParametrs[s].Value)
                                                      canvarname=AllDevices[d].deviceName;	
                                                }
                                            }
                                        }
                                    }
                                }
                                // For example, a group "CAN 1 (par)" with Variable "Speed" and a
                                // matching device "Sensor A" gives the line "CAN 1 (par);
                                // Переменная: Speed; От устройства: Sensor A;". With no match, the
                                // device part is left empty.
                                swRepFile.WriteLine(AllGroups[j].Name + "; Переменная: " + AllGroups[j].Variable + "; От устройства: " + canvarname + ";");
                            }
                        }
                    }
                }

                // Close flushes the buffered lines to the file. Until it runs, the report on disk
                // may be empty or partial.
                swRepFile.Close();
                
            }
        }

        //При нажатии на глазик запрошенчика паспортов устройств
        private void pbGetpassport_Click(object sender, EventArgs e)
        {
            // pbclearall_Click runs first and clears the project, so the scan starts from an empty
            // configuration. The flag is set before dataExchange so that the exchange sees it.
            pbclearall_Click(sender, e);
            Getpassport = true;
            dataExchange(sender, e);
            // These buttons are enabled only after dataExchange returns. If it throws, they stay
            // as they were.
            pbAP.Enabled = true;
            pbAP.Image = AddressBlue;
            pbBoot.Image = Bootactive;
            pbBoot.Enabled = true;
        }

        //При нажатии кнопки по-умолчанию
        private void pictureBoxdefault_Click(object sender, EventArgs e)
        {
            // Copies each parameter's Default into Value. An empty list does nothing. Only the
            // list entries change: nothing in this handler redraws the trees or the edit boxes.
            foreach (Parametr p in AllParametrs)
                p.Value = p.Default;

        }






        #endregion



    }
}
