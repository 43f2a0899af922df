/*
 * Holds a fixed set of parser symbols, one public static field per name, each set by passing a
 * literal string to SymbolTable.getSymbol. The class has no methods and no static constructor, so
 * all of its work happens in field initializers, which run in the order written when the type is
 * initialized. Most names are a supp- prefix followed by a Win32 structure or callback name. The
 * rest are short parameter names, forms prefixed with %, $ or >>, and a few action names.
 */
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq
{
	/// <summary>
	/// Without a static constructor, the runtime may run every initializer below at any point up to
	/// the first read of one of these fields, so a getSymbol call can happen earlier than the code
	/// that reads the field.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// The fields are public and not readonly, so any code can put another SymbolAtom in one;
		/// readers get whatever value is stored at that moment.
		/// </summary>
		public static SymbolAtom m7326 = SymbolTable.getSymbol("supp-filetime");
		
		public static SymbolAtom m7328 = SymbolTable.getSymbol("supp-console-screen-buffer-info");
		
		public static SymbolAtom z17329 = SymbolTable.getSymbol("supp-system-power-status");
		
		public static SymbolAtom m7330 = SymbolTable.getSymbol("supp-small-rect");
		
		public static SymbolAtom z17331 = SymbolTable.getSymbol("supp-datefmt-enumproc");
		
		public static SymbolAtom m7332 = SymbolTable.getSymbol("supp-lpoverlapped-completion-routine");
		
		public static SymbolAtom z17333 = SymbolTable.getSymbol("supp-comstat");
		
		public static SymbolAtom m7334 = SymbolTable.getSymbol("supp-coord");
		
		public static SymbolAtom z17335 = SymbolTable.getSymbol("supp-dcb");
		
		public static SymbolAtom z17337 = SymbolTable.getSymbol("supp-lpthread-start-routine");
		
		public static SymbolAtom m7338 = SymbolTable.getSymbol("supp-time-zone-information");
		
		public static SymbolAtom z17339 = SymbolTable.getSymbol("supp-lpfiber-start-routine");
		
		public static SymbolAtom m7340 = SymbolTable.getSymbol("supp-cpinfo");
		
		public static SymbolAtom z17341 = SymbolTable.getSymbol("supp-startupinfo");
		
		public static SymbolAtom m7342 = SymbolTable.getSymbol("supp-system-info");
		
		public static SymbolAtom z17343 = SymbolTable.getSymbol("supp-console-cursor-info");
		
		public static SymbolAtom z17345 = SymbolTable.getSymbol("supp-currencyfmt");
		
		public static SymbolAtom m7346 = SymbolTable.getSymbol("supp-enumreslangproc");
		
		public static SymbolAtom z17347 = SymbolTable.getSymbol("supp-win32-find-data");
		
		public static SymbolAtom m7348 = SymbolTable.getSymbol("supp-locale-enumproc");
		
		public static SymbolAtom z17349 = SymbolTable.getSymbol("supp-lpprogress-routine");
		
		public static SymbolAtom m7350 = SymbolTable.getSymbol("supp-commtimeouts");
		
		public static SymbolAtom z17351 = SymbolTable.getSymbol("supp-timefmt-enumproc");
		
		public static SymbolAtom m7352 = SymbolTable.getSymbol("supp-enumresnameproc");
		
		public static SymbolAtom z17353 = SymbolTable.getSymbol("supp-enumrestypeproc");
		
		public static SymbolAtom m7354 = SymbolTable.getSymbol("supp-codepage-enumproc");
		
		public static SymbolAtom z17355 = SymbolTable.getSymbol("supp-by-handle-file-information");
		
		public static SymbolAtom z17357 = SymbolTable.getSymbol("supp-ofstruct");
		
		public static SymbolAtom m7358 = SymbolTable.getSymbol("supp-memory-basic-information");
		
		public static SymbolAtom z17359 = SymbolTable.getSymbol("supp-memorystatus");
		
		public static SymbolAtom m7360 = SymbolTable.getSymbol("supp-calinfo-enumproc");
		
		public static SymbolAtom m7362 = SymbolTable.getSymbol("supp-numberfmt");
		
		/// <summary>
		/// The p, p1 to p10 names do not appear in field order: this one holds "p7", and the fields
		/// holding "p1" to "p6" and "p8" to "p10" are scattered through the class.
		/// </summary>
		public static SymbolAtom m7532 = SymbolTable.getSymbol("p7");
		
		/// <summary>
		/// "not-map" and "&gt;&gt;not-map", the latter held further down, are different strings, so
		/// each is looked up as a separate name.
		/// </summary>
		public static SymbolAtom m7872 = SymbolTable.getSymbol("not-map");
		
		public static SymbolAtom m7952 = SymbolTable.getSymbol("p8");
		
		public static SymbolAtom z17979 = SymbolTable.getSymbol("p9");
		
		public static SymbolAtom m7980 = SymbolTable.getSymbol("p10");
		
		/// <summary>
		/// The number is part of the symbol's text and is passed to getSymbol unchanged.
		/// </summary>
		public static SymbolAtom m9928 = SymbolTable.getSymbol("logm-diff-return-val-1043");
		
		public static SymbolAtom z17401 = SymbolTable.getSymbol("p");
		
		public static SymbolAtom m7356 = SymbolTable.getSymbol("supp-papcfunc");
		
		public static SymbolAtom z17325 = SymbolTable.getSymbol("supp-osversioninfo");
		
		/// <summary>
		/// The names with a % prefix are held as plain strings like all the others; getSymbol
		/// receives the % as part of the name.
		/// </summary>
		public static SymbolAtom m5248 = SymbolTable.getSymbol("%param");
		
		public static SymbolAtom z15247 = SymbolTable.getSymbol("%call");
		
		/// <summary>
		/// "$call" differs from "%call" only by its first character, and each gets its own field.
		/// </summary>
		public static SymbolAtom m5244 = SymbolTable.getSymbol("$call");
		
		/// <summary>
		/// The arrow string is looked up the same way as the word-like names, with no special
		/// handling.
		/// </summary>
		public static SymbolAtom m5260 = SymbolTable.getSymbol("->");
		
		/// <summary>
		/// This field and the one holding "a" store single-letter names exactly as written.
		/// </summary>
		public static SymbolAtom z15241 = SymbolTable.getSymbol("b");
		
		public static SymbolAtom z15391 = SymbolTable.getSymbol("p1");
		
		public static SymbolAtom m5392 = SymbolTable.getSymbol("p2");
		
		public static SymbolAtom z15483 = SymbolTable.getSymbol("p3");
		
		public static SymbolAtom m5246 = SymbolTable.getSymbol("%new");
		
		public static SymbolAtom m7344 = SymbolTable.getSymbol("supp-phandler-routine");
		
		public static SymbolAtom m5232 = SymbolTable.getSymbol("%id");
		
		public static SymbolAtom z15665 = SymbolTable.getSymbol("supp-point");
		
		/// <summary>
		/// Names without the supp- prefix, such as this one and "add-win32api" below, are stored
		/// the same way.
		/// </summary>
		public static SymbolAtom z15233 = SymbolTable.getSymbol("get-win32api-classname");
		
		public static SymbolAtom z15229 = SymbolTable.getSymbol("add-win32api");
		
		public static SymbolAtom m5230 = SymbolTable.getSymbol("supp-generic-mapping");
		
		public static SymbolAtom z15255 = SymbolTable.getSymbol("a");
		
		public static SymbolAtom m5224 = SymbolTable.getSymbol("expression");
		
		public static SymbolAtom z17363 = SymbolTable.getSymbol("supp-process-information");
		
		public static SymbolAtom z15231 = SymbolTable.getSymbol("%dot");
		
		public static SymbolAtom z17529 = SymbolTable.getSymbol("p4");
		
		public static SymbolAtom z17361 = SymbolTable.getSymbol("supp-ptimerapcroutine");
		
		public static SymbolAtom m5258 = SymbolTable.getSymbol("$dot");
		
		public static SymbolAtom z17327 = SymbolTable.getSymbol("supp-overlapped");
		
		/// <summary>
		/// The string is only turned into a symbol here; nothing in this class prints anything.
		/// </summary>
		public static SymbolAtom z19927 = SymbolTable.getSymbol("print-warning");
		
		public static SymbolAtom z17377 = SymbolTable.getSymbol("remove-source-expression");
		
		public static SymbolAtom m7530 = SymbolTable.getSymbol("p5");
		
		public static SymbolAtom m7336 = SymbolTable.getSymbol("supp-security-attributes");
		
		/// <summary>
		/// The &gt;&gt; prefix is part of the name passed to getSymbol, as it is for
		/// "&gt;&gt;not-map" just below.
		/// </summary>
		public static SymbolAtom m9088 = SymbolTable.getSymbol(">>old-params");
		
		public static SymbolAtom z19089 = SymbolTable.getSymbol(">>not-map");
		
		public static SymbolAtom z17531 = SymbolTable.getSymbol("p6");
		
		/// <summary>
		/// From here to the end, the supp- names follow roughly alphabetical order, from
		/// glyphmetrics to joyinfoex, unlike the unordered block above.
		/// </summary>
		public static SymbolAtom z15743 = SymbolTable.getSymbol("supp-helpwininfo");
		
		public static SymbolAtom m5300 = SymbolTable.getSymbol("supp-glyphmetrics");
		
		public static SymbolAtom z15379 = SymbolTable.getSymbol("supp-gobjenumprocbrush");
		
		public static SymbolAtom m5380 = SymbolTable.getSymbol("supp-logbrush");
		
		public static SymbolAtom z15427 = SymbolTable.getSymbol("supp-gobjenumprocpen");
		
		public static SymbolAtom m5428 = SymbolTable.getSymbol("supp-logpen");
		
		public static SymbolAtom m5472 = SymbolTable.getSymbol("supp-graystringproc");
		
		public static SymbolAtom m5518 = SymbolTable.getSymbol("supp-hditem");
		
		public static SymbolAtom z15625 = SymbolTable.getSymbol("supp-hdlayout");
		
		public static SymbolAtom m5664 = SymbolTable.getSymbol("supp-helpinfo");
		
		public static SymbolAtom m5830 = SymbolTable.getSymbol("supp-highcontrast");
		
		/// <summary>
		/// "supp-highcontrast-i" is a separate name from "supp-highcontrast", so the two fields
		/// hold different lookups.
		/// </summary>
		public static SymbolAtom z15877 = SymbolTable.getSymbol("supp-highcontrast-i");
		
		public static SymbolAtom m5914 = SymbolTable.getSymbol("supp-hw-profile-info");
		
		public static SymbolAtom z15963 = SymbolTable.getSymbol("supp-icmenumproc");
		
		public static SymbolAtom m6008 = SymbolTable.getSymbol("supp-iconinfo");
		
		public static SymbolAtom z16077 = SymbolTable.getSymbol("supp-iconmetrics");
		
		public static SymbolAtom m6078 = SymbolTable.getSymbol("supp-logfont");
		
		public static SymbolAtom m6146 = SymbolTable.getSymbol("supp-imageinfo");
		
		public static SymbolAtom m6244 = SymbolTable.getSymbol("supp-imagelistdrawparams");
		
		public static SymbolAtom z16397 = SymbolTable.getSymbol("supp-initcommoncontrolsex");
		
		public static SymbolAtom m6436 = SymbolTable.getSymbol("supp-job-info-1");
		
		/// <summary>
		/// "supp-systemtime" sits between the job-info names rather than in alphabetical position,
		/// which has no effect because each field is read by name.
		/// </summary>
		public static SymbolAtom z16437 = SymbolTable.getSymbol("supp-systemtime");
		
		public static SymbolAtom m6582 = SymbolTable.getSymbol("supp-job-info-2");
		
		public static SymbolAtom z16811 = SymbolTable.getSymbol("supp-job-info-3");
		
		public static SymbolAtom z16859 = SymbolTable.getSymbol("supp-joycaps");
		
		public static SymbolAtom m7118 = SymbolTable.getSymbol("supp-joyinfo");
		
		public static SymbolAtom z17177 = SymbolTable.getSymbol("supp-joyinfoex");
		
		/// <summary>
		/// This is the last initializer, so it is the last getSymbol call made when the type is
		/// initialized.
		/// </summary>
		public static SymbolAtom m7324 = SymbolTable.getSymbol("supp-kernel32");
		
	}
	
}
