using System;
using System.Windows.Forms;
using Fenleza;
using MelviDex;
using Fenleza.Common;

namespace Fenleza.SmartMachines
{
    /// <summary>
    /// 스마트 머신의 모든 입력 및 출력 장비, 관련 기능을 표현하는 기본 클래스 입니다.
    /// </summary>
    public abstract class SmartMachine : ISmartMachine
    {
        protected UserControl _ImportSettings = null;
        protected UserControl _ExportSettings = null;

        protected string _Signature;
        protected string _Vendor;
        protected string _Description;
        protected ISMImporter _Importer;
        protected ISMExporter _Exporter;

        #region ISmartMachine 멤버

        public virtual UserControl ImportSettings
        {
            get { return _ImportSettings; }
        }

        public virtual UserControl ExportSettings
        {
            get { return _ExportSettings; }
        }

        /// <summary>
        /// 현재 플러그인의 일련번호 문자열을 반환합니다.
        /// </summary>
        public string Signature
        {
            get { return _Signature; }
        }
        
        /// <summary>
        /// 스마트머신의 공급자명을 반환합니다.
        /// </summary>
        public string Vendor
        {
            get { return _Vendor; }
        }

        /// <summary>
        /// 현재 인스턴스를 사용자가 식별할 수 있는 표시텍스트를 반환합니다.
        /// </summary>
        public string Description
        {
            get { return _Description; }
        }

        /// <summary>
        /// 장비에서 데이터를 추출하는 기능을 제공하는 인스턴스입니다.
        /// </summary>
        public ISMImporter Importer
        {
            get { return _Importer; }
        }

        /// <summary>
        /// 장비에서 추출된 데이터를 출력하는 기능을 제공하는 인스턴스입니다.
        /// </summary>
        public ISMExporter Exporter
        {
            get { return _Exporter; }
        }

        /// <summary>
        /// 현재 기계에 대한 임포터 기능이 가능한 지를 반환합니다.
        /// </summary>
        public bool CanImport
        {
            get { return _Importer != null; }
        }

        /// <summary>
        /// 현재 기계에 대한 익스포터 기능이 가능한지를 반환합니다.
        /// </summary>
        public bool CanExport
        {
            get { return _Exporter != null; }
        }

        /// <summary>
        /// VRT 에디터 기능이 구현된 기계인지 여부를 반환합니다.
        /// </summary>
        public bool CanEditVRT
        {
            get { return CanExport && (_Exporter.VRTEditor != null); }
        }

        /// <summary>
        /// 스마트머신의 버전 문자열을 반환합니다.
        /// </summary>
        public abstract string Version { get; }
        #endregion
    }
}
