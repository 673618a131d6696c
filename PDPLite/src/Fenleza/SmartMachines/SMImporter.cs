using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Fenleza;
using Fenleza.Common;
using MelviDex;

namespace Fenleza.SmartMachines
{
    /// <summary>
    /// 스마트머신으로부터 표준로그/재료 데이터를 생성하는 기능을 제공합니다,
    /// </summary>
	public abstract class SMImporter : ISMImporter
	{
        #region 필수 구현 프로퍼티

        /// <summary>
        /// 진행상태 처리기를 반환합니다.
        /// </summary>
        public abstract GeneralProcessor Progress { get; }

        /// <summary>
        /// 현재 이 임포터로 불러올 수 있는 스마트머신 기계의 파일 필터를 반환합니다.
        /// </summary>
        public abstract string FileFilter { get; }

        /// <summary>
        /// 현재 이 임포터로 불러올 수 있는 스마트머신 기계를 식별할 수 있는 짧은 이름을 반환합니다.
        /// </summary>
        /// <remarks>
        /// 이미 다른 임포터가 동일한 이름으로 등록된 경우 SMFactory에 등록에 실패합니다.
        /// </remarks>
        public abstract string DeviceName { get; }

        /// <summary>
        /// 현재 이 임포터로 불러올 수 있는 스마트머신 기계에 대한 상세한 설명을 반환합니다.
        /// </summary>
        /// <remarks>
        /// 이 이름은 메시지 등에 사용됩니다.
        /// </remarks>
        public abstract string DeviceDescription { get; }

        #endregion
        #region Capability Support

        /// <summary>
        /// 지정한 기능을 지원하는지 여부를 반환합니다.
        /// </summary>
        /// <param name="AFeature">문의하는 기능</param>
        /// <returns>지원하면 true 아니면 false</returns>
        public abstract bool IsAble(MachineCaps AFeature);

        #endregion
        #region Snapshot 접근 메서드 지원

        /// <summary>
        /// 지정한 원천데이터를 연결합니다.
        /// </summary>
        /// <param name="ASource">불러올 데이터의 경로</param>
        /// <returns>연결된 GenericData 스냅샷, 실패하면 null</returns>
        public abstract GenericData Connect(string ASource);

        /// <summary>
        /// 연결된 장비카드에서 데이터를 읽어들입니다.
        /// </summary>
        /// <param name="FPG">저장 대상 퓨처팩토리입니다.</param>
        /// <param name="AStreamName">생성되는 퓨처팩토리 파일의 이름입니다.</param>
        /// <returns>-1: 취소, 0: 오류, 1: 성공</returns>
        public abstract int Load(GenericData FPG, string AStreamName);
        
        /// <summary>
        /// 현재 연결된 원천자료의 연결을 끊습니다. 중간에 취소한 경우
        /// 사용하지 않은 모든 Snapshot은 반드시 MyGenericData.Delete 해야합니다.
        /// </summary>
        public abstract void Disconnect();

        #endregion
        #region Descendants Supports

        /// <summary>
        /// 설정 편집 사용자 컨트롤을 반환합니다.
        /// </summary>
        public virtual UserControl SetupExtra
        {
            get { return null; }
        }

        /// <summary>
        /// 현재 임포터가 불러올 수 있는 스마트머신 카드의 파일 확장자를 반환합니다.
        /// </summary>
        /// <remarks>
        /// 파일 필터에서 파일 확장자 목록을 추출합니다. ex) *.txt; *.csv; *.data;
        /// </remarks>
        public virtual string[] GetFileExtensions()
        {
            string s = FileFilter.Substring(FileFilter.IndexOf("|") + 1);
            CSVParser c = new CSVParser(s, ";");
            string[] slist = new string[c.Count];
            for (int i = 0; i < c.Count; i++)
            {
                slist[i] = c[i];
            }

            return slist;
        }

        /// <summary>
        /// 문자열 경로에 지정된 폴더 또는 파일이 현재 임포터와 호환되는지 여부를 판정합니다.
        /// </summary>
        /// <remarks>
        /// 지정된 폴더 내에 파일 확장자에 해당하는 파일이 존재하는지 여부로 판정합니다.
        /// </remarks>
        /// <param name="ACardPath">폴더 또는 파일의 경로</param>
        /// <returns>존재하면 true</returns>
        public virtual bool IsCardCompatible(string ACardPath)
        {
            int i = 0;

            string[] sext = GetFileExtensions();
            string[] slist = null;

            for (int c = 0; c < sext.Length; c++)
            {
                slist = System.IO.Directory.GetFiles(ACardPath, sext[c]);
                i += slist.Length;
                if (i > 0)
                {
                    return true;
                }
            }

            return false;            
        }

        /// <summary>
        /// 문자열 경로에 지정된 폴더 또는 파일이 현재 임프터와 호환되는지 여부를 판정합니다.
        /// </summary>
        /// <param name="ACardPath">폴더 또는 파일의 경로</param>
        /// <param name="ASearchPattern">검색할 파일 패턴</param>
        /// <returns>호환되면 true</returns>
        protected virtual bool IsCardCompatible(string ACardPath, string ASearchPattern)
        {
            string[] slist = System.IO.Directory.GetFiles(ACardPath, ASearchPattern);
            return slist.Length > 0;
        }

        /// <summary>
        /// 임포터의 비표준 기능을 지원합니다.
        /// </summary>
        /// <param name="ACommand">실행할 복합 기능</param>
        /// <returns>실행 결과</returns>
        public virtual CmdResult Cmd(SMCmd ACommand)
        {
            return CmdResult.Unsupported;
        }

        /// <summary>
        /// 가져올 스마트머신 데이터가 보관된 폴더 위치를 찾아 경로로 반환합니다.
        /// </summary>
        /// <returns>폴더가 지정되었고 현재 임포터에 호환되는 폴더이면 폴더 위치문자열 아니면 ""</returns>
        protected virtual string BrowseCardPath()
        {
            string ss = (string)Properties.Settings.Default["LastImportPath"];

            using (FolderBrowserDialog d = new FolderBrowserDialog())
            {
            d.Description = Properties.Resources.MSG_SELECT_PATH_TO + 
                            " " + DeviceName + " " + Properties.Resources.STR_DATA;
            if (ss.Length > 0) d.SelectedPath = ss;
            d.ShowNewFolderButton = false;
            if (d.ShowDialog() == DialogResult.OK)
            {
                if (!IsCardCompatible(d.SelectedPath))
                {
                    MessageBox.Show(Properties.Resources.STR_NO + " " + DeviceDescription + " " +
                                    Properties.Resources.STR_DATA_FOUND_AT + 
                                    " " + d.SelectedPath,
                                    Properties.Resources.STR_MISSING_DATA, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return "";
                }

                Properties.Settings.Default["LastImportPath"] = d.SelectedPath;
                Properties.Settings.Default.Save();

                return d.SelectedPath;
            }
            else
            {
                return "";
            }
            }
        }

        /// <summary>
        /// 지정된 경로에서 데이터 파일을 수집합니다.
        /// </summary>
        /// <param name="ACardPath">수집할 장비카드 경로, 경로를 지정하지 않으면 사용자가 대화상자를 통해 지정합니다.</param>
        /// <param name="AFiles">추출된 파일명을 반환하는 배열</param>
        /// <returns>파일추출 결과</returns>
        protected virtual ImportResultType GetFiles(GenericData gdr, string ACardPath, out string[] AFiles)
        {
            AFiles = new string[] { };

            string spath = ACardPath;
            if (ACardPath.Length == 0)
            {
                spath = BrowseCardPath();
                if (spath.Length == 0)
                {
                    return ImportResultType.UserAborted;
                }
            }

            // 입력된 경로가 파일인 경우
            string sext = System.IO.Path.GetExtension(ACardPath);
            if (sext.Length > 0)
            {
                AFiles = new string[1];
                AFiles[0] = ACardPath;
                if (System.IO.File.Exists(ACardPath))
                {
                    gdr.Source = ACardPath;
                    return ImportResultType.OK;
                }

                return ImportResultType.NoFiles;
            }

            // 입력된 경로가 폴더가 경우
            if (!IsCardCompatible(spath))
            {
                return ImportResultType.CardIncompatible;
            }

            string[] sext2 = GetFileExtensions();
            ArrayList list = new ArrayList();
            string[] slist = null;
            foreach (string s in sext2)
            {
                slist = System.IO.Directory.GetFiles(spath, s);
                foreach (string ss in slist)
                {
                    list.Add(ss);
                }
            }

            if (list.Count == 0)
            {
                return ImportResultType.NoFiles;
            }

            AFiles = new string[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                AFiles[i] = (string)list[i];
            }

            gdr.Source = spath;
            return ImportResultType.OK;
        }
        #endregion
    }
}
