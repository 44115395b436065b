/*
 * Switches the main form's interface language when a flag picture is clicked. Each flag handler
 * loads the application assembly, builds a ResourceManager over the Langres resources with a
 * CultureInfo, and fills the form's message-box, tooltip and dialog string fields with literal
 * texts. It then passes the manager and culture to translate, which reads the visible label texts
 * for that culture and rebuilds the tooltips. Last, every flag image is reassigned so that only
 * the chosen flag shows its active picture. Dispose releases the designer's component container
 * before the form itself.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace Connect_configurator
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Handler for the English flag; it stores the language code "eng" and uses the culture
        /// "en" for resource lookup.
        /// </summary>
        private void pictureBox_eng_Click(object sender, EventArgs e)
	    {
            // Assembly.Load resolves by display name, so this throws if no assembly named "Connect
            // configurator" can be found; the label resources are read from that assembly.
            var thisAssembly = Assembly.Load("Connect configurator");
            // The base name is the namespace-qualified resource name; the manager tries the
            // culture-specific resources first, then falls back to parent cultures and finally to
            // the neutral resources.
            var rm = new ResourceManager("Connect_configurator.Lang.Langres", thisAssembly);
            var ci = new CultureInfo("en");
            // The stored code "eng" differs from the culture name "en", so any code that compares
            // currentlang must test for "eng".
            currentlang = "eng";
            labelComPortClose = "The COM-port is closed";
            labelComPortOpen = "The COM-port is opened";
            // The trailing space lets a command text be appended directly after this prefix.
            sendCommand = "Send command ";
            // The tt fields are assigned before translate is called, so they already hold the new
            // texts when InitToolTips runs at the end of translate.
            ttOpenCloseTree = "Expand/collapse tree";
            ttClearProject = "Clear project";
            ttSearchMainTree = "Search in ptoject tree";
            ttSearchVarTree = "Search in variables tree";
            ttClearSerch = "Clear search field";
            ttSelectVar = "Select all parameters/clear selection";
            ttOpenFile = "Open library/config file";
            ttSaveFile = "Save current config to file";
            ttSaveDefault = "Set default value for all parameters";
            ttDelDevice = "Remove the selected device from the project";
            ttGetPassport = "Scanning the network to find connected devices";
            ttBoot = "Device firmware update";
            ttSwichMode = "Switch Address/Parameter mode";
            ttTerminal = "Terminal window";
            ttParamsRequest = "Request parameters";
            ttParamsSend = "Send parameters";
            mbComError = "An error occurred while disconnecting from the selected port";
            mbError = "Error";
            mbComError2 = "An error occurred while establishing a connection with the selected port";
            winOpenFile = "Opening a library file or configuration file";
            // This uses the FileDialog filter format of description and pattern separated by a
            // pipe, so the dialog shows "Files (*.xml)" and lists only .xml files.
            winOpenFileFilter = "Files (*.xml)|*.xml";
            winSaveFile = "Save config file";
            mbSelectDevice = "Select one device from list";
            mbSelectDevice2 = "When sending firmware, only one device can be selected";
            mbNoAddress = "You can not send settings to a device without an address";
            winOpenFileFilter2 = "Files (*.bin)|*.bin";
            winOpenFile2 = "Opening a file with firmware";
            mbNoFirmWare = "No file with firmware was selected";
            mbBootStart = "We begin the firmware of the device. The process will take several minutes";
            mbBootError = "An error occurred while cleaning the memory: ";
            mbBootError2 = "Sending the data block failed: ";
            // mbBootError3 and mbBootError4 are fragments joined around a block value; with block
            // 5 the result reads "When sending a block 5 , no response is received from the
            // device. Firmware transfer stopped".
            mbBootError3 = "When sending a block ";
            mbBootError4 = " , no response is received from the device. Firmware transfer stopped";
            mbBootFinish = "The device's firmware has been completed";
            mbSendError = "Duplicate addresses are detected. This situation is unacceptable. Settings are no longer sent to the system";
            mbAddressSave = "You have unsaved email addresses. Do you want to apply the changes? In case of failure, changes will be canceled";
            mbTitleWarning = "Warning";
            mbAddressSaveError = "Duplicate addresses are detected. This situation is unacceptable. Settings are no longer sent to the system";
            mbNewAddress = "New device address ";
            mbNoCorrectAnswer = "The correct answer to the request was not received ";
            mbVarMove = "The correct answer to the request was not received ";
            mbVarMove2 = "Moving is possible only with the CAN sensor";
            // mbCheckAddress1 and mbCheckaddress2 wrap a device name, so for a device X the
            // message is "For device X the address is not set.".
            mbCheckAddress1 = "For device ";
            mbCheckaddress2 = " the address is not set.";
            mbDataExchange = "Exchange of information with the bus is complete";
            mbNeedBoot1 = "The firmware of the device ";
            // The embedded \n makes the message box show the recommendation on a second line.
            mbNeedBoot2 = " does not match the library file.\nWe recommend to update the firmware of the device to the current";
            mbNeedLib1 = "Device ";
            mbNeedLib2 = " not found in the library.\nContact your hardware vendor";
            mbRootError = "Error while searching for root device";
            mbTitleInfo = "Information";
            // mbAddress and mbAddress2 carry leading spaces because they are meant to follow a
            // device name and an address value in one sentence.
            mbAddress = " with address ";
            mbAddress2 = " already present in the configuration\nReplace an existing entry with a new one?";
            mbAddressError = "Incorrect device address value";
            // translate is called only after every field is set, so its InitToolTips call sees the
            // finished set of texts.
            translate(rm, ci);
            // All four flags are reassigned on every click, so whichever flag was active before
            // returns to its passive image.
            pictureBox_rus.Image = Ruspassive;
            pictureBox_ukr.Image = Ukrpassive;
            pictureBox_eng.Image = Engactive;
            pictureBox_pl.Image = Plpassive;
	    }
        /// <summary>
        /// Handler for the Polish flag. It runs the same sequence as the English handler, with the
        /// code "pl" and the culture "pl". The labels filled through translate come from the Polish
        /// resources where they exist, while the fields below take these literal texts.
        /// </summary>
        private void pictureBox_pl_Click(object sender, EventArgs e)
        {
            // A new assembly lookup and resource manager are built on each click; nothing is kept
            // between language switches.
            var thisAssembly = Assembly.Load("Connect configurator");
            var rm = new ResourceManager("Connect_configurator.Lang.Langres", thisAssembly);
            var ci = new CultureInfo("pl");
            currentlang = "pl";
            labelComPortClose = "The COM-port is closed";
            labelComPortOpen = "The COM-port is opened";
            sendCommand = "Send command ";
            ttOpenCloseTree = "Expand/collapse tree";
            ttClearProject = "Clear project";
            ttSearchMainTree = "Search in ptoject tree";
            ttSearchVarTree = "Search in variables tree";
            ttClearSerch = "Clear search field";
            ttSelectVar = "Select all parameters/clear selection";
            ttOpenFile = "Open library/config file";
            ttSaveFile = "Save current config to file";
            ttSaveDefault = "Set default value for all parameters";
            ttDelDevice = "Remove the selected device from the project";
            ttGetPassport = "Scanning the network to find connected devices";
            ttBoot = "Device firmware update";
            ttSwichMode = "Switch Address/Parameter mode";
            ttTerminal = "Terminal window";
            ttParamsRequest = "Request parameters";
            ttParamsSend = "Send parameters";
            mbComError = "An error occurred while disconnecting from the selected port";
            mbError = "Error";
            mbComError2 = "An error occurred while establishing a connection with the selected port";
            winOpenFile = "Opening a library file or configuration file";
            winOpenFileFilter = "Files (*.xml)|*.xml";
            winSaveFile = "Save config file";
            mbSelectDevice = "Select one device from list";
            mbSelectDevice2 = "When sending firmware, only one device can be selected";
            mbNoAddress = "You can not send settings to a device without an address";
            winOpenFileFilter2 = "Files (*.bin)|*.bin";
            winOpenFile2 = "Opening a file with firmware";
            mbNoFirmWare = "No file with firmware was selected";
            mbBootStart = "We begin the firmware of the device. The process will take several minutes";
            mbBootError = "An error occurred while cleaning the memory: ";
            mbBootError2 = "Sending the data block failed: ";
            mbBootError3 = "When sending a block ";
            mbBootError4 = " , no response is received from the device. Firmware transfer stopped";
            mbBootFinish = "The device's firmware has been completed";
            mbSendError = "Duplicate addresses are detected. This situation is unacceptable. Settings are no longer sent to the system";
            mbAddressSave = "You have unsaved email addresses. Do you want to apply the changes? In case of failure, changes will be canceled";
            mbTitleWarning = "Warning";
            mbAddressSaveError = "Duplicate addresses are detected. This situation is unacceptable. Settings are no longer sent to the system";
            mbNewAddress = "New device address ";
            mbNoCorrectAnswer = "The correct answer to the request was not received ";
            mbVarMove = "The correct answer to the request was not received ";
            mbVarMove2 = "Moving is possible only with the CAN sensor";
            mbCheckAddress1 = "For device ";
            mbCheckaddress2 = " the address is not set.";
            mbDataExchange = "Exchange of information with the bus is complete";
            mbNeedBoot1 = "The firmware of the device ";
            mbNeedBoot2 = " does not match the library file.\nWe recommend to update the firmware of the device to the current";
            mbNeedLib1 = "Device ";
            mbNeedLib2 = " not found in the library.\nContact your hardware vendor";
            mbRootError = "Error while searching for root device";
            mbTitleInfo = "Information";
            mbAddress = " with address ";
            mbAddress2 = " already present in the configuration\nReplace an existing entry with a new one?";
            mbAddressError = "Incorrect device address value";
            // The culture "pl" decides which resource set translate reads; keys that are missing
            // there fall back to the neutral resources.
            translate(rm, ci);
            pictureBox_rus.Image = Ruspassive;
            pictureBox_ukr.Image = Ukrpassive;
            // The Polish flag is the only one given its active image here; the English flag is
            // reset to passive.
            pictureBox_eng.Image = Engpassive;
            pictureBox_pl.Image = Plactive;
        }
        /// <summary>
        /// Sets each label's text from the resource entry whose key equals the control's name.
        /// Renaming a control therefore means renaming its key in every language's resources.
        /// </summary>
        private void translate(ResourceManager rm, CultureInfo ci)
        {
            label1.Text = rm.GetString("label1", ci);
            label2.Text = rm.GetString("label2", ci);
            label3.Text = rm.GetString("label3", ci);
            portnamelabel1.Text = rm.GetString("portnamelabel1", ci);
            portspeedlabel1.Text = rm.GetString("portspeedlabel1", ci);
            labeltvVariablesHeader.Text = rm.GetString("labeltvVariablesHeader", ci);
            labeltvMainTreeHeader.Text = rm.GetString("labeltvMainTreeHeader", ci);
            labeltunes.Text = rm.GetString("labeltunes", ci);
            labelportstatus.Text = rm.GetString("labelportstatus", ci);
            // InitToolTips is called last, after all the label texts have been replaced.
            InitToolTips();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container and may be null when no component was added
            // to it, hence the check. It is disposed only when disposing is true, that is on an
            // explicit Dispose call and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, even when disposing is false, so the Form still releases
            // its own window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
