/*
 * Tracks registration and a trial run count, with storage left to host callbacks. Execute loads
 * the encrypted user record through OnLoadUser and computes a machine key: the volume serial, or
 * in diskless mode a sum over the instance name. It shows the registration dialog when no record
 * is stored, then reads and writes the run counter through OnGetValue and OnSetValue in a form
 * that EncodeNumber ties to that key and to a checksum of the user fields. UnlockNumber derives a
 * product number from the trading name, key and ProductID. fpUnlock compares the user's code
 * against Solution or MoreRuns and sets RunsUsed to 999 or 0.
 */
using System;
using Fenleza.Compatibility;
using System.Windows.Forms;

namespace Fenleza.Licensing
{
	public class fpProtect1
	{
		
		/// <summary>
		/// LoadUser passes a 5000-char buffer to OnLoadUser and expects the stored length back,
		/// where 0 means nothing stored; OnSaveUser receives the encrypted buffer and its length.
		/// </summary>
		public delegate void fnLoadUser(PCHAR _User, out int _Len);
		public delegate void fnSaveUser(TUserDetail gRegUser, PCHAR _User, int _Len);
		/// <summary>
		/// These read and write the run counter in its encoded form; Execute calls them without a
		/// null check, so they must be set before it runs.
		/// </summary>
		public delegate void fnGetValue(ref int _Value);
		public delegate void fnSetValue(int AValue);
		
		public fnLoadUser OnLoadUser;
		public fnSaveUser OnSaveUser;
		public fnGetValue OnGetValue;
		public fnSetValue OnSetValue;

		/// <summary>
		/// Trial length in runs; Execute resets it to 20 during registration when EmptyDB is set.
		/// </summary>
		private int FRunTimes = 20;
		/// <summary>
		/// A RunsUsed of 999 makes Execute return before showing or counting runs.
		/// </summary>
		public int RunsLeft,
		           RunsUsed;

		public bool EmptyDB;

		public string ExeTarget {
			get { return FExeTarget; }
			set { FExeTarget = value; }
		}


		public int ProductID {
			get { return FProductID; }
			set { FProductID = value; }
		}

		public char ProductPrefix {
			get { return GetProductPrefix(); }
			set { FProductPrefix = value; }
		}

		public string Version {
			get { return FVersion; }
			set { FVersion = value; }
		}

		public string Product {
			get { return FProduct; }
			set { FProduct = value; }
		}

		public int RunTimes {
			get { return FRunTimes; }
			set { FRunTimes = value; }
		}

		public bool InitMode {
			get { return FInitMode; }
			set { FInitMode = value; }
		}

		public bool Network {
			get { return FNetwork; }
			set { FNetwork = value; }
		}

		public bool Diskless {
			get { return FDiskless; }
			set { FDiskless = value; }
		}

		public string InstanceName {
			get { return FInstanceName; }
			set { FInstanceName = value; }
		}

		public bool UnlockViaInternet {
			get { return FUnlockViaInternet; }
			set { FUnlockViaInternet = value; }
		}

		public string FCMNumber {
			get { return FFCMNumber; }
			set { FFCMNumber = value; }
		}

		public string FCMEmail {
			get { return FFCMEmail; }
			set { FFCMEmail = value; }
		}
		
		public string GetCurrentUser()
		{
			return Delphi.GetUserName();
		}

		/// <summary>
		/// Scale constants shared by EncodeNumber and DecodeNumber; changing any of them makes
		/// counters already stored decode to different values.
		/// </summary>
		const double a = 923.4324;
		const double b = 234.23;
		const double x = 7.59;
		const double y = 0.34;


	   	/// <summary>
	   	/// Key for both RegUtils.Encrypt in SaveUser and RegUtils.Decrypt in LoadUser, so the two
	   	/// must stay equal.
	   	/// </summary>
	   	const string cEncryptString = "AasJgKwerRwePOWhNVCuL3OWKA1SPsEIT7BKe5ASW4R";
	   	
	   	private bool FInitMode;
	   	//this is a flag that when true, indicates we want to unlock the product for this instance
	   	//rather than normal execution activity.
	   	
	   	private int FProductID;

		/// <summary>
		/// Record that LoadUser fills, SaveUser writes and the dialogs edit; a VolSerNo of 9999
		/// means no registration is stored.
		/// </summary>
		public TUserDetail gRegUser = new TUserDetail { TradingName = "", ContactPerson = "", Address1 = "", Address2 = "", State = "", PostCode = "", Phone = "", Fax = "", EMail = "", GUID = "" };	   	

	   	private bool FNetwork;

		private string FExeTarget;
		private string FProduct;
		private char FProductPrefix;
		private string FVersion;

		private bool FDiskless;
		private bool ChangingName;
		private string FInstanceName = "";
		private bool FUnlockViaInternet;
		private string FFCMNumber;
		private string FFCMEmail;

		
		private char GetProductPrefix()
		{
			return FProductPrefix;
		}


		/// <summary>
		/// With nothing stored, or in InitMode where the callback is skipped, the first 51 chars
		/// are zeroed so every field reads empty; otherwise the buffer is decrypted and read as
		/// null-terminated strings in the order SaveUser writes them.
		/// </summary>
		private void LoadUser()
		{
			PCHAR _User;

			Delphi.GetMem(out _User, 5000);

			int _Len;
			int Rc = 0;

			// Read in User File
			// -----------------
			try {
				if (!InitMode) {
					if (null != OnLoadUser) {
						OnLoadUser(_User, out Rc);
					}
				}
			} catch (Exception) {
				// Any failure in the host callback is reported as a generic config error.
				throw new Exception("Config Error");
			}
			// -----------------

			if (Rc == 0) {
				for (_Len = 0; _Len <= 50; _Len++) {
					_User[_Len] = '\0';
				}
			} else {
				RegUtils.Decrypt(_User, cEncryptString, Rc);
			}

			PCHAR u;
			PCHAR.Assign(_User, out u);
			u.Ptr = 0;
			gRegUser.TradingName = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.ContactPerson = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.Address1 = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.Address2 = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.State = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.PostCode = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.Phone = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.Fax = RegUtils.HexStringToString(RegUtils.FetchStr(u));
			gRegUser.EMail = RegUtils.HexStringToString(RegUtils.FetchStr(u));

			// No field after EMail marks the record as unregistered.
			if (u.Val == 0)	{
				gRegUser.VolSerNo = 9999;
			}	else {
				// Non-numeric serial text becomes 0 instead of throwing.
				gRegUser.VolSerNo = (uint) Delphi.StrToIntDef(RegUtils.FetchStr(u), 0);
				if (Diskless) {
					gRegUser.GUID = RegUtils.FetchStr(u);
				}
			}

			// UnlockNumber and the counter encoding both mix in the GUID when diskless, so one is
			// generated if the record lacks it.
			if (Diskless && gRegUser.GUID == "") {
				AssignGUIDToUser();
			}

			// The checksum feeds EncodeNumber and DecodeNumber, so editing any text field changes
			// how the stored counter decodes.
			gRegUser.CheckSum = ChecksumUser();
		}


		private void AssignGUIDToUser()
		{
			gRegUser.GUID = System.Guid.NewGuid().ToString();
		}


		/// <summary>
		/// VolSerNo and GUID are not part of this sum.
		/// </summary>
		private int ChecksumUser()
		{
			int result = 24;
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.TradingName));
		  	Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.ContactPerson));
		  	Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.Address1));
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.Address2));
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.State));
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.PostCode));
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.Phone));
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.Fax));
			Delphi.Inc(ref result, RegUtils.CheckSum(gRegUser.EMail));
			// The checksum is 24 + various contents of the gRegUser variable.

			return result;
		}

		
		/// <summary>
		/// The result is the prefix char, ProductID as five hex digits, then nine digits derived
		/// from the trading name plus VolSerNo.
		/// </summary>
		public string UnlockNumber()
		{
			string S, SS;
			string CD = Delphi.UpperCase(gRegUser.TradingName);
			int I, L;
			// Without an instance name, a diskless record appends copies of the GUID, with
			// characters outside A–Z replaced by 'X', to the name.
			if (Diskless && InstanceName == "") {
				S = gRegUser.GUID;
				for (L = 1; L <= Delphi.Length(S); L++) {
					if (S[L - 1] < 'A' || S[L - 1] > 'Z') {
						Delphi.SetChar(ref S, 'X', L);
					}
					CD += S;
				}
			}
			SS = "";
			// Pads short names to at least nine characters, e.g. "AB" becomes "ABIJKLMNOPQ".
			while (Delphi.Length(CD) < 9) {
				CD = CD + "IJKLMNOPQ";
			}
			// Each of the first nine characters in A–Z becomes a digit 1–9 by its position within
			// A–I, J–R or S–Z, e.g. 'A'→1, 'K'→2, 'S'→1; other characters are skipped.
			for (L = 1; L<= 9; L++) {
				I = Delphi.Ord(CD[L - 1]);
				if ((I > Delphi.Ord('A')-1) && (I < Delphi.Ord('Z') + 1)) {
					if ( (I >= Delphi.Ord('J')) && (I <= Delphi.Ord('R'))) {
						I -= Delphi.Ord('J') - 1;
					} else if ((I >= Delphi.Ord('S')) && (I <= Delphi.Ord('Z'))) {
						I -= Delphi.Ord('S') - 1;
					} else {
						I -= Delphi.Ord('A') - 1;
					}
					SS += Delphi.Char(I + Delphi.Ord('0'));
				}
			}
			// If skipped characters left fewer than nine digits, fixed digits fill the gap before
			// the result is cut to nine.
			while (Delphi.Length(SS) < 9) {
				SS = SS + "1654091654";
			}
			SS = Delphi.Copy(SS, 1, 9);

			int iVal = Delphi.Abs(Delphi.StrToInt(SS) + (int)gRegUser.VolSerNo);
			
			// E.g. prefix 'P', ProductID 26 and iVal 123 give "P0001A123948475".
			return ProductPrefix +
				Delphi.IntToHex(ProductID, 5) + Delphi.Copy(Delphi.IntToStr(iVal) + "948475869", 1, 9);
		}
		
		/// <summary>
		/// Works on the nine digits after the prefix and hex ID, plus ProductID; the result is the
		/// first nine digits of the mixed value, padded with fixed digits when it is shorter.
		/// </summary>
		public string Solution(string AUnlockNumber)
		{
			int CD = Delphi.StrToInt(AUnlockNumber) + ProductID;			
			
			
			try {
				// When CD%2474 is 0 the second modulo divides by zero, and the catch substitutes a
				// fixed value.
				CD = Math.Abs(CD%2474 + CD%(CD%2474)+ CD + 105534512);
			} catch (Exception) {
				CD = 38728373;
			}

			string SS = Delphi.Copy(Delphi.IntToStr(CD) + "873499123", 1, 9);

			return SS;
		}


		/// <summary>
		/// Same scheme as Solution with different constants; fpUnlock resets the trial count on
		/// this code instead of registering.
		/// </summary>
		public string MoreRuns(string AUnlockNumber)
		{
			int CD = Delphi.StrToInt(AUnlockNumber) + ProductID;			
			
			try {
				CD = Math.Abs(CD%2144 + CD%(CD%2144)+ CD + 135321232);
			} catch (Exception) {
				CD = 38728373;
			}

			string SS = Delphi.Copy(Delphi.IntToStr(CD) + "873499123", 1, 9);

			return SS;
		}


		/// <summary>
		/// Fields are written in the order LoadUser reads them: text hex-encoded, VolSerNo as
		/// decimal, the GUID only when diskless. Each is null-terminated, and then the used length
		/// is encrypted.
		/// </summary>
		private void SaveUser()
		{
			PCHAR _User;
			Delphi.GetMem(out _User, 5000);
			
			PCHAR u;
			
			PCHAR.Assign(_User, out u);

			gRegUser.CheckSum = ChecksumUser();
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.TradingName));      u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.ContactPerson));  u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.Address1));  u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.Address2));  u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.State));      u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.PostCode));  u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.Phone));      u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.Fax));      u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, RegUtils.StringToHexString(gRegUser.EMail));      u = Delphi.StrEnd(u) + 1;
			Delphi.StrPCopy(u, Delphi.IntToStr((int) gRegUser.VolSerNo));      u = Delphi.StrEnd(u) + 1;
			if (Diskless) { Delphi.StrPCopy(u, gRegUser.GUID);      u = Delphi.StrEnd(u) + 1; }

			// The length includes every terminator, the last one too.
			int _Len = u.Ptr - _User.Ptr;
			RegUtils.Encrypt(_User, cEncryptString, _Len);
			
			if (null != OnSaveUser) {
				OnSaveUser(gRegUser, _User, _Len);
			}
		}


		public void Execute()
		{
			LoadUser();

			uint k;
			// Diskless key: the sum of the instance-name character codes, e.g. "AB" gives
			// 65+66=131, or a fixed value when no name is set.
			if (Diskless) {
				if (InstanceName != "")	{
					k = 0;
					for (uint I = 1; I <= Delphi.Length(InstanceName); I++) {
						k += (uint) Delphi.Ord(InstanceName[(int) I - 1]);
					}
				}	else {
					k = 1737415578;
				}
			}	else {
				string sDrive;

				// Otherwise the key is the serial of the drive holding the system folder, falling
				// back to C:.
				if (IsRemoteSession())
					sDrive = Delphi.ExtractFileDrive(Delphi.Application_ExeName) + '\\';
				else {
					sDrive = "c:\\";
					string SysDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
					if (SysDir.Length > 0) {
						sDrive = Delphi.ExtractFileDrive(SysDir);
					}
				}

				k = HDDSerial.NoOf(sDrive);

				// Capping k keeps it below int.MaxValue, so the (int) casts in UnlockNumber and
				// SaveUser stay non-negative.
				if (k > 1960466411)
					k = 1860466401;
			}
		
			// Cancelling the dialog on a first registration throws; cancelling a name change just
			// returns.
			if (gRegUser.VolSerNo == 9999 || ChangingName) {
				if (!ShowRegoDlg()) {
					if (!ChangingName) {
						throw new Exception("Registration Cancelled");
					}	return;
				}

				if (ChangingName) {
					if (MessageBox.Show(PDPLite.Properties.Resources.MSG_TRADING_NAME_CHANGED, 
						PDPLite.Properties.Resources.STR_WARNING, 
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Exclamation
						) == DialogResult.Yes) {
						// Accepting a trading-name change uses up the trial, leaving RunsUsed one
						// past the limit.
						RunsUsed = FRunTimes + 1;
					}	else {
						return;
					}
				}	else {
					RunsUsed = 0;
				}

				if (EmptyDB) {
					FRunTimes = 20;
				}

				// InitMode keeps 9999, so the next normal run shows registration again.
				if (!InitMode) {
					gRegUser.VolSerNo = k;
				}	else {
					gRegUser.VolSerNo = 9999;
				}

				// If saving or storing the counter fails, the trial counts as used up.
				try{
					SaveUser();
					OnSetValue(EncodeNumber(RunsUsed));
				}	catch(Exception) {
					RunsUsed = FRunTimes + 1;
				}
			}	else if (gRegUser.VolSerNo != k) {
				gRegUser.VolSerNo = k;
				RunsUsed = FRunTimes + 1;
				SaveUser();
				OnSetValue(EncodeNumber(RunsUsed));
			}

			// Reading or decoding failures also count as used up.
			int iVal = -1;
			try {
				OnGetValue(ref iVal);
				RunsUsed = DecodeNumber(iVal);
			}	catch(Exception){
				RunsUsed = FRunTimes + 1;
			}

			if (RunsUsed == 999) {
				return;
			}

			RunsLeft = FRunTimes - RunsUsed;
			// A negative RunsUsed would give more runs than allowed, so that case is clamped to
			// zero.
			if (RunsLeft > FRunTimes) {
				RunsLeft = 0;
			}
			gRegUser.RunTimes = RunsLeft;
			FrmRunsLeft dlg = new FrmRunsLeft(this);
			if (RunsLeft <= 0)
				dlg.laRuns = PDPLite.Properties.Resources.MSG_USED_ALL_RUNTIMES;
			else
				dlg.laRuns = String.Format(PDPLite.Properties.Resources.MSG_RUNS_LEFT, RunsLeft);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				OnSetValue(EncodeNumber(RunsUsed));
				return;
			}

			// On any result other than OK, Exit is requested when no runs remain, and RunsUsed is
			// still incremented and stored.
			if (RunsLeft <= 0) {
				Application.Exit();
			}
			Delphi.Inc(ref RunsUsed);
			OnSetValue(EncodeNumber(RunsUsed));
		}

		/// <summary>
		/// Returns true when a new record is entered, or in name-change mode when OK is pressed
		/// with a different trading name; the FCM e-mail and number typed are kept in both modes.
		/// </summary>
		private bool ShowRegoDlg()
		{
			string tname;

			FrmRegistration dlg = new FrmRegistration(gRegUser);
			dlg.tbxEMail.Text = FCMEmail;
			dlg.tbxFCM.Text = FCMNumber;
			
			bool Result;

			if (ChangingName)
			{
				dlg.tbxTradingName.Text = gRegUser.TradingName;

				tname = dlg.tbxTradingName.Text;
				dlg.tbxContact.Text = gRegUser.ContactPerson;
				dlg.tbxAddress1.Text = gRegUser.Address1;
				dlg.tbxAddress2.Text = gRegUser.Address2;
				dlg.tbxCountry.Text = gRegUser.State;
				dlg.tbxZIPCode.Text = gRegUser.PostCode;
				dlg.tbxPhone.Text = gRegUser.Phone;
				dlg.tbxFax.Text = gRegUser.Fax;

				Result = (dlg.ShowDialog() == DialogResult.OK) && (tname != dlg.tbxTradingName.Text);

				string s = dlg.tbxTradingName.Text;
				dlg.tbxTradingName.Text = tname;
				SaveUser();
				dlg.tbxTradingName.Text = s;
			}
			else
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					gRegUser = dlg.User;
					Result = true;
				}
				else
					Result = false;
			}
			this.FCMEmail = dlg.tbxEMail.Text.Trim();
			this.FCMNumber = dlg.tbxFCM.Text.Trim();
			return Result;
		}


		private bool IsRemoteSession()
		{
			if (IsRunningOnServer())
				return false;
			else {
				Boolean _result = false;
			
				return _result;
			}
		}


		/// <summary>
		/// Inverse of EncodeNumber: it subtracts the same offset, scales by b*y/(a*x) and rounds,
		/// so a value encoded under another key, checksum or GUID decodes to a different count.
		/// </summary>
		int DecodeNumber(int Value)
		{
			double zero;
			double dValue = Value;
			
			zero = ProductID + gRegUser.VolSerNo % 1000000;
			zero += gRegUser.CheckSum;
			
			if (IsRemoteSession() && !Diskless) {
				zero += RegUtils.CheckSum(GetCurrentUser());
			}

			if (Diskless) {
				zero += RegUtils.CheckSum(gRegUser.GUID);
			}
			
			double xx = Math.Round(b * y * (dValue - zero) / (a * x));
			int I = (int) xx;
			
			return I;
		}

		/// <summary>
		/// Stores n as round(n*a*x/(b*y) + offset), a ratio of about 88.0; e.g. n=1 with offset 100
		/// gives 188, which DecodeNumber turns back into 1.
		/// </summary>
		int EncodeNumber(int AValue)
		{
			double zero;
			// % binds tighter than +, so the offset is ProductID plus the last six digits of
			// VolSerNo, plus the checksums.
			zero = ProductID + gRegUser.VolSerNo % 1000000;
			zero += gRegUser.CheckSum;
			
			if (IsRemoteSession() && !Diskless) {
				zero += RegUtils.CheckSum(GetCurrentUser());
			}	
			
			if (Diskless) {
				zero += RegUtils.CheckSum(gRegUser.GUID);
			}
			
			double xx = Math.Round(AValue * a * x / (b * y) + zero);
			int I = (int) xx;
			
			return I;
		}
		
		
			
		private bool IsRunningOnServer()
		{
		  return false;
		}

	}

    static class fpUnlock
    {
        /// <summary>
        /// Shows the product number in dash-separated groups of three, e.g. "P0001A123948475"
        /// becomes "P00-01A-123-948-475". It returns true when the typed code matches Solution,
        /// which sets RunsUsed to 999, or MoreRuns, which sets it to 0.
        /// </summary>
        public static bool GetUnlockNumberFromUser(ref fpProtect1 fpProtect)
        {
            string FullULN, ULN, Verf;
            bool Result = false;

            FrmUnlock UnlockForm = new FrmUnlock(fpProtect);

            UnlockForm.lbProduct.Text = fpProtect.Product;

            FullULN = fpProtect.UnlockNumber();
            ULN = FullULN;

            Verf = "";
            while (FullULN != "") {
                if (Verf != "") {
                    Verf += "-";
                }
                Verf += Delphi.Copy(FullULN, 1, 3);
                Delphi.Delete(ref FullULN, 1, 3);
            }
            UnlockForm.lbProductNumber.Text = Verf;
            UnlockForm.lbTradingName.Text = fpProtect.gRegUser.TradingName;

            if (UnlockForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {

                string st = UnlockForm.UnlockCode;

                // Copying from position 7 drops the prefix and five hex digits, leaving the nine
                // digits that Solution and MoreRuns expect.
                if (st == fpProtect.Solution(Delphi.Copy(ULN, 7, 999))) {
                    MessageBox.Show(PDPLite.Properties.Resources.MSG_PRODUCT_NOW_REGISTERED,
                            PDPLite.Properties.Resources.MSG_CONGRATULATIONS, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    fpProtect.RunsUsed = 999;
                    Result = true;
                } else if (st == fpProtect.MoreRuns(Delphi.Copy(ULN, 7, 999))) {
                    MessageBox.Show(PDPLite.Properties.Resources.MSG_PRODUCT_NOW_REGISTERED,
                            PDPLite.Properties.Resources.MSG_CONGRATULATIONS, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    fpProtect.RunsUsed = 0;
                    Result = true;
                } else {
                    MessageBox.Show(PDPLite.Properties.Resources.MSG_CODE_INCORRECT,
                        PDPLite.Properties.Resources.MSG_TRY_AGAIN, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            return Result;
        }
    }
}
