namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Constants the maps of this namespace read that the other pieces of the holder lack. Each
	/// holds the text the other holders of these maps give the same field, unless its note says
	/// otherwise.
	/// </summary>
	public partial class xxxxx
	{
		public static StringAtom m132 = new StringAtom("System");
		public static StringAtom m880 = new StringAtom("java.lang.String");
		public static StringAtom z1983 = new StringAtom("System.Object");
		public static IntegerAtom m984 = new IntegerAtom(1);
		public static StringAtom z13921 = new StringAtom("java.lang.Object");
		public static StringAtom z129269 = new StringAtom("Parse");
		public static StringAtom m38204 = new StringAtom("GetValue");
		public static StringAtom z145181 = new StringAtom("DateTime");
		/// <summary>
		/// Given in no holder; chosen as the second parameter type of ResultSet.getObject(int, Map),
		/// which its guard tests.
		/// </summary>
		public static StringAtom m64616 = new StringAtom("java.util.Map");
		/// <summary>
		/// Given in no holder; chosen as the stream parameter type of ResultSet.updateBinaryStream
		/// and updateAsciiStream, which these guards test.
		/// </summary>
		public static StringAtom m79202 = new StringAtom("java.io.InputStream");
		/// <summary>
		/// Given in no holder; chosen as the stream parameter type of
		/// ResultSet.updateCharacterStream, which its guard tests.
		/// </summary>
		public static StringAtom m79584 = new StringAtom("java.io.Reader");
		/// <summary>
		/// Given in no holder; chosen as the value parameter type of ResultSet.updateTimestamp, which
		/// its guard tests.
		/// </summary>
		public static StringAtom m80288 = new StringAtom("java.sql.Timestamp");
		public static StringAtom m61252 = new StringAtom("data");
		/// <summary>
		/// ResultSet's warning quotes its source and target as the other java.sql warnings do
		/// ("'java.sql.CallableStatement.getDate'", "'System.Data.OleDb.OleDbParameter.Value'"); the
		/// target, built as System.Data.m77404.z177405, is the OleDb reader the program's mapping
		/// table names (OleDbDataReaderTypeName), beside the OleDb classes the other java.sql maps give.
		/// </summary>
		public static StringAtom m77400 = new StringAtom("'java.sql.ResultSet'");
		public static StringAtom z177401 = new StringAtom("'System.Data.OleDb.OleDbDataReader'");
		public static StringAtom z142441 = new StringAtom("Data");
		public static StringAtom m77404 = new StringAtom("OleDb");
		public static StringAtom z177405 = new StringAtom("OleDbDataReader");
		public static StringAtom z177665 = new StringAtom("z177665");
		public static StringAtom m29468 = new StringAtom("Convert");
		public static StringAtom m1690 = new StringAtom("ToInt32");
		public static StringAtom z177677 = new StringAtom("z177677");
		public static StringAtom z181119 = new StringAtom("z181119");
	}
}
