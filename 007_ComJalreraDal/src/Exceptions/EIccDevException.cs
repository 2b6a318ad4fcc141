using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Exceptions
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']"
    [global::Android.Runtime.Register("com/jalrera/dal/exceptions/EIccDevException", DoNotGenerateAcw = true)]
    public sealed class EIccDevException : global::Java.Lang.Enum
    {
        /// <summary>
        ///     <para>Device connection error </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='DEVICES_ERR_CONNECT']"
        [Register("DEVICES_ERR_CONNECT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrConnect {
            // Each getter reads the Java static field anew and wraps the returned local reference;
            // GetObject takes ownership of that reference (TransferLocalRef), so it must not be
            // deleted here as well.
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> param errors in the parameters </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='DEVICES_ERR_INVALID_ARGUMENT']"
        [Register("DEVICES_ERR_INVALID_ARGUMENT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrInvalidArgument {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Support Element of AndroidManife permission not configured or application does have this support </para>
        ///  
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='DEVICES_ERR_NO_PERMISSION']"
        [Register("DEVICES_ERR_NO_PERMISSION")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrNoPermission {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>No current error is not supported on this device, or with the said device has not been equipped with related module </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='DEVICES_ERR_NO_SUPPORT']"
        [Register("DEVICES_ERR_NO_SUPPORT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrNoSupport {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Unknown error </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='DEVICES_ERR_UNEXPECTED']"
        [Register("DEVICES_ERR_UNEXPECTED")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException DevicesErrUnexpected {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> This terminal does not support this plugin. You have not added this terminal to an available list. </para>
        ///  
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ERROR_DISABLED']"
        [Register("ERROR_DISABLED")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException ErrorDisabled {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> This terminal does not support configuration systems,you have not joined this terminal and allows for the use of delivery systems,Or you have not joined this terminal available in the white list </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ERROR_NOT_IN_WHITELIST']"
        [Register("ERROR_NOT_IN_WHITELIST")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException ErrorNotInWhitelist {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ERROR_NOT_IN_WHITELIST.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Plug-in method not exist or failed to reflect </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ERROR_PLUGIN_METHOD_NOT_FOUND']"
        [Register("ERROR_PLUGIN_METHOD_NOT_FOUND")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException ErrorPluginMethodNotFound {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ERROR_PLUGIN_METHOD_NOT_FOUND.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>the ATR is out of length.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_LENGTH']"
        [Register("ICC_ERR_ATR_LENGTH")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrLength {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_LENGTH.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TA1 error occurred during ATR response.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TA1']"
        [Register("ICC_ERR_ATR_TA1")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTa1 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TA1.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TA2 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TA2']"
        [Register("ICC_ERR_ATR_TA2")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTa2 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TA2.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TA3 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TA3']"
        [Register("ICC_ERR_ATR_TA3")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTa3 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TA3.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TB1 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TB1']"
        [Register("ICC_ERR_ATR_TB1")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTb1 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TB1.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TB2 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TB2']"
        [Register("ICC_ERR_ATR_TB2")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTb2 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TB2.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TB3 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TB3']"
        [Register("ICC_ERR_ATR_TB3")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTb3 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TB3.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TC1 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TC1']"
        [Register("ICC_ERR_ATR_TC1")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTc1 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TC1.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TC2 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TC2']"
        [Register("ICC_ERR_ATR_TC2")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTc2 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TC2.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TC3 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TC3']"
        [Register("ICC_ERR_ATR_TC3")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTc3 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TC3.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>The Ts ATR verification failed.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TCK']"
        [Register("ICC_ERR_ATR_TCK")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTck {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TCK.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TD1 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TD1']"
        [Register("ICC_ERR_ATR_TD1")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTd1 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TD1.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TD2 err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TD2']"
        [Register("ICC_ERR_ATR_TD2")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTd2 {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TD2.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>ATR response timed out </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TIMEOUT']"
        [Register("ICC_ERR_ATR_TIMEOUT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTimeout {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TIMEOUT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> TS err occured during ATR Response </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_ATR_TS']"
        [Register("ICC_ERR_ATR_TS")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrAtrTs {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_ATR_TS.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> This application does not occupy card channel, used card returned failure </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_CHANNEL']"
        [Register("ICC_ERR_CHANNEL")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrChannel {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_CHANNEL.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>PPS response exceeds the data length required. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_DATA_LEN']"
        [Register("ICC_ERR_DATA_LEN")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrDataLen {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_DATA_LEN.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Executes an asynchronous operation, does not send a reset signal. May be in carrying on </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_NOT_CALL']"
        [Register("ICC_ERR_NOT_CALL")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrNotCall {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_NOT_CALL.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> No reset, not ATR end </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_NO_RESET']"
        [Register("ICC_ERR_NO_RESET")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrNoReset {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_NO_RESET.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>Parity error.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_PARITY']"
        [Register("ICC_ERR_PARITY")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrParity {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_PARITY.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>Communication error.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_PROTOCOL']"
        [Register("ICC_ERR_PROTOCOL")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrProtocol {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_PROTOCOL.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>Card pull out. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_PULLOUT_CARD']"
        [Register("ICC_ERR_PULLOUT_CARD")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrPulloutCard {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_PULLOUT_CARD.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T0 this error is returned inavid. Confirmed by SW1SW2 SW1SW2 </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T0_INVALIDSW']"
        [Register("ICC_ERR_T0_INVALIDSW")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT0Invalidsw {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T0_INVALIDSW.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T0 protocol data received more than buffer size, abort </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T0_MORERECE']"
        [Register("ICC_ERR_T0_MORERECE")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT0Morerece {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T0_MORERECE.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T0 invalid data is currently being sent, abort </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T0_MORESEND']"
        [Register("ICC_ERR_T0_MORESEND")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT0Moresend {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T0_MORESEND.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>T0 parity error</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T0_PAR']"
        [Register("ICC_ERR_T0_PAR")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT0Par {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T0_PAR.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>T0 timeout. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T0_TIMEOUT']"
        [Register("ICC_ERR_T0_TIMEOUT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT0Timeout {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T0_TIMEOUT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 abort request received, abort (S(ABORT_REQUEST)) </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_ABORT']"
        [Register("ICC_ERR_T1_ABORT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Abort {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_ABORT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 Block Guard Time (BGT) error </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_BGT']"
        [Register("ICC_ERR_T1_BGT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Bgt {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_BGT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 Block Waiting Time (BWT) error </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_BWT']"
        [Register("ICC_ERR_T1_BWT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Bwt {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_BWT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 Character Waiting Time (CWT) error </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_CWT']"
        [Register("ICC_ERR_T1_CWT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Cwt {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_CWT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Error in LRC check - abort. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_EDC']"
        [Register("ICC_ERR_T1_EDC")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Edc {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_EDC.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 An error in the extended Guard Time (EGT). </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_EGT']"
        [Register("ICC_ERR_T1_EGT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Egt {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_EGT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Error in IFSC (ISC response does not match the request) </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_IFSC']"
        [Register("ICC_ERR_T1_IFSC")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Ifsc {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_IFSC.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>T1 Error in IFSD response.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_IFSD']"
        [Register("ICC_ERR_T1_IFSD")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Ifsd {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_IFSD.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>T1 Invalid Block</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_INVALIDBLOCK']"
        [Register("ICC_ERR_T1_INVALIDBLOCK")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Invalidblock {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_INVALIDBLOCK.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>T1 Length error in block - abort.</para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_LENGTH']"
        [Register("ICC_ERR_T1_LENGTH")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Length {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_LENGTH.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 will not be received (response pcb.M = 1) - ignore. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_MORE']"
        [Register("ICC_ERR_T1_MORE")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1More {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_MORE.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para>T1 NAD do not surport. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_NAD']"
        [Register("ICC_ERR_T1_NAD")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Nad {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_NAD.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 An error when parity verification block resend. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_PARITY']"
        [Register("ICC_ERR_T1_PARITY")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Parity {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_PARITY.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 Protocol Control Byte (PCB) error. Indicates an expected sequence numbers consistent with character errors. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_PCB']"
        [Register("ICC_ERR_T1_PCB")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Pcb {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_PCB.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> Unexpected sequence number does not resend </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_T1_SYNCH']"
        [Register("ICC_ERR_T1_SYNCH")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrT1Synch {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_T1_SYNCH.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        ///     <para> T1 timer expired sent for more than BGT can turn timeout error. </para>
        /// </summary>
        // Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/field[@name='ICC_ERR_TIMEOUT']"
        [Register("ICC_ERR_TIMEOUT")]
        public static global::Com.Jalrera.Dal.Exceptions.EIccDevException IccErrTimeout {
            get{ return (global::Com.Jalrera.Dal.Exceptions.EIccDevException) global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (_members.StaticFields.GetObjectValue ("ICC_ERR_TIMEOUT.Lcom/jalrera/dal/exceptions/EIccDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// This exposes the cached JNI class handle for other generated code in this assembly; the
        /// handle belongs to the peer table and must not be deleted by callers.
        /// </summary>
        internal static global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// These members are hidden from IntelliSense and debugger views because they are plumbing
        /// for the runtime rather than part of the error-code API.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning the shared static table means every instance reuses the same cached method
            // and field IDs.
            get { return _members; }
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
            // ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
            // managed type this wrapper stands for, so base method calls dispatch at the correct
            // level.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this constructor when it wraps a Java handle it already owns; transfer
        /// decides whether the handle is adopted as is or released after a new global reference is
        /// made.
        /// </summary>
        internal EIccDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
        public unsafe int ErrCodeFromBasement {
            // The Register attribute maps the getter to the Java method name and its JNI signature
            // "()I", an int with no arguments; the id string below must match that same pair.
            [Register ("getErrCodeFromBasement", "()I", "")]
            get {
                const string __id = "getErrCodeFromBasement.()I";
                // "Abstract" here means a virtual dispatch through the Java object, so an enum
                // constant with its own class body gets its own override of this getter.
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='getErrMsg' and count(parameter)=0]"
        public unsafe string ErrMsg {
            // "()Ljava/lang/String;" marks a method with no arguments returning a Java String; the
            // name and signature here must match the id string below.
            [Register ("getErrMsg", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getErrMsg.()Ljava/lang/String;";
                // The Java string comes back as a local reference; GetString copies it into a
                // managed string and releases the reference because of TransferLocalRef.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EIccDevException;", "")]
        public static unsafe global::Com.Jalrera.Dal.Exceptions.EIccDevException ValueOf (string name)
        {
            // The managed name is copied into a new Java string as a local reference that must be
            // freed whatever happens next, hence the try/finally.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                // One argument slot matches the single String parameter in the signature
                // "(Ljava/lang/String;)"; the count and the order must track the Java method.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // Java's enum valueOf throws IllegalArgumentException for a name with no matching
                // constant and NullPointerException for null; either surfaces here as a Java
                // exception.
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EIccDevException;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EIccDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // This runs after GetObject has already taken the result reference, so only the
                // argument string is released here; deleting the result too would free it twice.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EIccDevException']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/jalrera/dal/exceptions/EIccDevException;", "")]
        public static unsafe global::Com.Jalrera.Dal.Exceptions.EIccDevException[] Values ()
        {
            const string __id = "values.()[Lcom/jalrera/dal/exceptions/EIccDevException;";
            // Java's values() returns a fresh array on each call, in declaration order, and
            // GetArray copies it into a new managed array with one wrapper for each element.
            return (global::Com.Jalrera.Dal.Exceptions.EIccDevException[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EIccDevException));
        }

        /// <summary>
        /// Every member of this binding resolves through this peer table, keyed by the JNI class
        /// name; it must match the Java class exactly or every field, method and handle lookup
        /// fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EIccDevException", typeof (EIccDevException));
    }
}
