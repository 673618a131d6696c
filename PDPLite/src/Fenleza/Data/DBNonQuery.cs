namespace Fenleza.Data
{
    /// <summary>
    /// A class for transmitting SQL code.
    /// </summary>
    internal class DBNonQuery: DBQuery
    {
		private string _SQL;

        /// <summary>
        /// The generated SQL code.
        /// </summary>
        public override string SQL { get { return _SQL; } }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
		/// <param name="ASQL">SQL code</param>
		public DBNonQuery(string ASQL) : 
			base()
		{
			TableName = "NonQuery";
			_SQL = ASQL;
		}
	}
}
