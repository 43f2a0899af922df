/*
 * Declares the class xxxxx as a store of shared values: public static fields whose types are the
 * atom types StringAtom, IntegerAtom and FloatAtom, imported by the using directive inside the
 * namespace. The declaration has no methods, initializers or constructor, so nothing here sets any
 * field. Each field holds its type's default value until something assigns it, and every later
 * read returns whatever was last assigned. The fields are static and not readonly, so each one is
 * a single slot that any code in the process can read or overwrite at any time, with no locking.
 * The only ordering rule the code implies is that a field must be assigned before its value is
 * used.
 */
using Zenletia.Kablok.Runtime;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	
	public partial class @xxxxx {
		
		/// <summary>
		/// Like every field below, this has no initializer, so it holds the default value of
		/// StringAtom until assigned; if StringAtom is a class, that default is null and callers
		/// must check for it. The leading @ is C# verbatim-identifier syntax and is not part of the
		/// name, so other code and reflection see this field as z134595, and xxxxx.z134595 refers
		/// to it without the @.
		/// </summary>
		public static StringAtom @z134595;

		/// <summary>
		/// This field is typed IntegerAtom rather than StringAtom, so only an IntegerAtom (or a
		/// type derived from it) can be assigned here. Code that reads these fields has to use the
		/// declared type of each one, because the same kind of name can stand for either atom type.
		/// </summary>
		public static IntegerAtom @m984;

		/// <summary>
		/// Fields are declared static, so there is one slot per loaded class rather than one per
		/// instance; assigning xxxxx.z118397 in one place changes what every other reader in the
		/// process sees.
		/// </summary>
		public static StringAtom @z118397;

		public static IntegerAtom @m47682;

		/// <summary>
		/// None of these fields is readonly or const, so each can be reassigned any number of times
		/// after it is first set. Code that caches an atom taken from here keeps the old object
		/// even after the field is given a new value.
		/// </summary>
		public static StringAtom @m71330;

		/// <summary>
		/// Declaration order has no effect on behavior here. With no field initializers there is no
		/// textual-order initialization to depend on, so moving or regrouping these lines changes
		/// nothing at run time.
		/// </summary>
		public static StringAtom @m57700;

		public static StringAtom @z159659;

		public static StringAtom @m14526;

		public static StringAtom @m27874;

		public static StringAtom @m32568;

		public static StringAtom @m2080;

		public static IntegerAtom @m47712;

		public static StringAtom @z14775;

		public static IntegerAtom @m48250;

		public static StringAtom @m29926;

		public static StringAtom @m57862;

		public static IntegerAtom @m48104;

		public static IntegerAtom @m48240;

		/// <summary>
		/// Fields of the two atom types are interleaved rather than grouped by type. A search for
		/// IntegerAtom fields therefore has to scan the whole list, because more of them appear
		/// further down, for example at 385, 669 and 3931.
		/// </summary>
		public static IntegerAtom @z132467;

		public static StringAtom @z117479;

		public static StringAtom @m42548;

		public static IntegerAtom @z148055;

		public static IntegerAtom @z147643;

		public static StringAtom @z148299;

		public static StringAtom @z132615;

		public static StringAtom @m33070;

		public static StringAtom @z158981;

		public static IntegerAtom @m47702;

		public static IntegerAtom @m5510;

		public static StringAtom @z146543;

		public static StringAtom @z15305;

		public static StringAtom @m10224;

		public static IntegerAtom @m47722;

		public static StringAtom @m46822;

		public static IntegerAtom @m32482;

		public static StringAtom @z171509;

		public static IntegerAtom @m30076;

		public static StringAtom @m37826;

		public static StringAtom @m4726;

		public static IntegerAtom @z148169;

		public static StringAtom @m8532;

		public static StringAtom @z170695;

		public static IntegerAtom @z18401;

		public static StringAtom @m59298;

		public static StringAtom @m60714;

		public static StringAtom @m72786;

		public static StringAtom @z114147;

		public static StringAtom @z163985;

		public static IntegerAtom @m3852;

		public static StringAtom @m57270;

		public static StringAtom @z164089;

		public static IntegerAtom @z148027;

		public static StringAtom @m46500;

		public static IntegerAtom @z1225;

		public static StringAtom @z156419;

		public static StringAtom @m29756;

		public static StringAtom @m12132;

		public static StringAtom @m59394;

		public static StringAtom @m42092;

		public static StringAtom @m37040;

		public static StringAtom @z169069;

		public static StringAtom @z140873;

		public static StringAtom @z170613;

		public static IntegerAtom @m55876;

		public static StringAtom @z112297;

		public static IntegerAtom @z1989;

		public static StringAtom @m2044;

		public static StringAtom @m27110;

		public static StringAtom @z16889;

		public static StringAtom @z142515;

		public static StringAtom @m35364;

		public static StringAtom @z140787;

		public static StringAtom @z159955;

		public static StringAtom @z167857;

		public static StringAtom @z129443;

		public static StringAtom @z16443;

		public static StringAtom @z164331;

		public static StringAtom @m6970;

		public static StringAtom @m57324;

		public static StringAtom @m71896;

		public static StringAtom @z169269;

		public static StringAtom @z11739;

		public static StringAtom @m57130;

		public static IntegerAtom @z137667;

		public static StringAtom @m4714;

		public static StringAtom @z127497;

		public static StringAtom @m58654;

		public static StringAtom @z124703;

		public static StringAtom @m60584;

		public static StringAtom @z115655;

		public static StringAtom @m41290;

		public static StringAtom @m6828;

		public static StringAtom @m12142;

		public static StringAtom @m63916;

		public static StringAtom @m70722;

		public static StringAtom @m10950;

		public static StringAtom @z16439;

		public static StringAtom @z161967;

		public static StringAtom @m15912;

		public static StringAtom @m42830;

		public static StringAtom @m5462;

		public static StringAtom @z14861;

		public static StringAtom @m61008;

		public static StringAtom @m11366;

		public static StringAtom @z117829;

		public static StringAtom @m67394;

		public static StringAtom @z13845;

		public static StringAtom @z16919;

		public static StringAtom @z169293;

		public static StringAtom @m6414;

		public static StringAtom @z138007;

		public static StringAtom @m56036;

		public static StringAtom @z115615;

		public static StringAtom @m72622;

		public static StringAtom @m930;

		public static StringAtom @z121779;

		public static StringAtom @m6548;

		public static StringAtom @m33214;

		public static StringAtom @m68334;

		public static StringAtom @z143263;

		public static StringAtom @m8138;

		public static StringAtom @m10310;

		public static StringAtom @z110523;

		public static StringAtom @m23254;

		public static StringAtom @z164867;

		public static StringAtom @z14903;

		public static StringAtom @z171471;

		public static StringAtom @z134527;

		public static StringAtom @z1983;

		public static StringAtom @z143797;

		public static StringAtom @z12605;

		public static StringAtom @m12042;

		public static StringAtom @z130787;

		public static StringAtom @m56882;

		public static StringAtom @m3170;

		public static StringAtom @z143521;

		public static StringAtom @z158683;

		public static StringAtom @z110355;

		public static StringAtom @z114525;

		public static StringAtom @m72608;

		public static StringAtom @m14934;

		public static StringAtom @z18455;

		public static StringAtom @z145983;

		public static StringAtom @z159167;

		public static StringAtom @m6684;

		public static StringAtom @z158449;

		public static StringAtom @m19358;

		public static StringAtom @m6200;

		public static StringAtom @m582;

		public static StringAtom @z148691;

		public static StringAtom @z170465;

		public static StringAtom @m68536;

		public static StringAtom @m67736;

		public static StringAtom @m22908;

		public static StringAtom @m59956;

		public static StringAtom @m60948;

		public static StringAtom @m21854;

		public static StringAtom @m30056;

		public static StringAtom @z146583;

		public static StringAtom @z12479;

		public static StringAtom @m14742;

		public static StringAtom @m31032;

		public static StringAtom @z114839;

		public static StringAtom @m29640;

		public static StringAtom @z168165;

		public static StringAtom @m32230;

		public static StringAtom @m13956;

		public static StringAtom @z164163;

		public static StringAtom @z15201;

		public static StringAtom @z126733;

		public static StringAtom @z120871;

		public static StringAtom @m40032;

		public static StringAtom @z170987;

		public static StringAtom @z156609;

		public static StringAtom @z121867;

		public static StringAtom @m13812;

		public static StringAtom @m70110;

		public static StringAtom @m4700;

		public static StringAtom @m32178;

		public static StringAtom @m22622;

		public static StringAtom @z113669;

		public static StringAtom @z155983;

		public static StringAtom @m12436;

		public static StringAtom @z139019;

		public static StringAtom @m31228;

		public static StringAtom @z19247;

		public static StringAtom @m61984;

		public static StringAtom @m65216;

		public static IntegerAtom @z11743;

		public static StringAtom @z1131;

		public static StringAtom @z135779;

		public static StringAtom @m19388;

		public static StringAtom @m6490;

		public static StringAtom @m31626;

		public static StringAtom @z158503;

		public static StringAtom @z12731;

		public static StringAtom @z167617;

		public static StringAtom @m67132;

		public static StringAtom @z140547;

		public static StringAtom @m72210;

		public static StringAtom @z146771;

		public static StringAtom @m12102;

		public static StringAtom @z16581;

		public static StringAtom @m32018;

		public static StringAtom @m5266;

		public static StringAtom @z118743;

		public static StringAtom @z148447;

		public static StringAtom @z158755;

		public static StringAtom @z116027;

		public static StringAtom @m20750;

		public static StringAtom @m4646;

		public static StringAtom @z123971;

		public static StringAtom @z124917;

		public static StringAtom @m12414;

		public static StringAtom @m30400;

		public static StringAtom @z171291;

		public static StringAtom @z171299;

		public static StringAtom @z135113;

		public static StringAtom @z15097;

		public static StringAtom @m46164;

		public static StringAtom @z168209;

		public static StringAtom @m45602;

		public static StringAtom @z14685;

		public static StringAtom @z167393;

		public static StringAtom @z1153;

		public static StringAtom @m34474;

		public static StringAtom @z163845;

		public static StringAtom @z141161;

		public static StringAtom @m11914;

		public static StringAtom @m67696;

		public static StringAtom @m42264;

		public static StringAtom @m55832;

		public static StringAtom @m58502;

		public static StringAtom @z133883;

		public static StringAtom @z129335;

		public static StringAtom @m29630;

		public static StringAtom @m4630;

		public static StringAtom @z168523;

		public static StringAtom @z16351;

		public static StringAtom @z16741;

		public static StringAtom @m56256;

		public static StringAtom @m67766;

		public static StringAtom @m17304;

		public static StringAtom @z134229;

		public static StringAtom @z110865;

		public static StringAtom @m30506;

		public static StringAtom @z160729;

		public static StringAtom @z170097;

		public static StringAtom @z113813;

		public static StringAtom @z138861;

		public static StringAtom @z16305;

		public static StringAtom @m1400;

		public static StringAtom @z1931;

		public static StringAtom @z13921;

		public static StringAtom @m69280;

		public static StringAtom @m14862;

		public static StringAtom @z172445;

		public static StringAtom @m30524;

		public static StringAtom @m68974;

		public static StringAtom @z114829;

		public static StringAtom @z170497;

		public static StringAtom @z123027;

		public static StringAtom @m50154;

		public static StringAtom @m42436;

		public static StringAtom @m23028;

		public static StringAtom @m34228;

		public static StringAtom @m28304;

		public static StringAtom @m69066;

		public static StringAtom @m980;

		public static StringAtom @m33510;

		public static StringAtom @m61254;

		public static StringAtom @z158955;

		public static StringAtom @z166737;

		public static StringAtom @m12310;

		public static StringAtom @z170161;

		public static StringAtom @z119403;

		public static StringAtom @m7578;

		public static StringAtom @z139447;

		public static StringAtom @m63100;

		public static StringAtom @z135895;

		public static StringAtom @z1207;

		public static StringAtom @z171149;

		public static StringAtom @z11747;

		public static StringAtom @z112131;

		public static StringAtom @m21922;

		public static StringAtom @z172555;

		public static StringAtom @m5618;

		public static StringAtom @z157749;

		public static StringAtom @m23170;

		public static StringAtom @m37524;

		public static StringAtom @z120771;

		public static StringAtom @z16547;

		public static StringAtom @m64028;

		public static StringAtom @z141033;

		public static StringAtom @m64598;

		public static StringAtom @z129147;

		public static StringAtom @z163873;

		public static StringAtom @z19003;

		public static StringAtom @m42658;

		public static StringAtom @m64000;

		public static StringAtom @z141943;

		public static StringAtom @z115619;

		public static StringAtom @m59118;

		public static StringAtom @z143379;

		public static StringAtom @m20980;

		public static StringAtom @m59644;

		public static StringAtom @z113955;

		public static StringAtom @m37750;

		public static StringAtom @z146485;

		public static StringAtom @z110381;

		public static StringAtom @z146165;

		public static StringAtom @z143197;

		public static StringAtom @m8848;

		public static StringAtom @z146149;

		public static StringAtom @m59840;

		public static StringAtom @z15669;

		public static StringAtom @m9334;

		public static StringAtom @z18429;

		public static StringAtom @m9246;

		public static StringAtom @m67304;

		public static StringAtom @z146045;

		public static StringAtom @z167351;

		public static StringAtom @z14597;

		public static StringAtom @m58258;

		public static StringAtom @z117451;

		public static StringAtom @m46044;

		public static StringAtom @m5992;

		public static StringAtom @m56364;

		public static StringAtom @m11888;

		public static StringAtom @m57066;

		public static IntegerAtom @m9874;

		public static StringAtom @z149507;

		public static StringAtom @z110067;

		public static StringAtom @m23710;

		public static StringAtom @z166787;

		public static StringAtom @m23986;

		public static StringAtom @m7442;

		public static StringAtom @m12370;

		public static StringAtom @z134387;

		public static StringAtom @z152399;

		public static StringAtom @z111981;

		public static StringAtom @m71378;

		public static StringAtom @z112143;

		public static StringAtom @z170275;

		public static StringAtom @m61334;

		public static IntegerAtom @m37016;

		public static StringAtom @m56558;

		public static StringAtom @z145181;

		public static StringAtom @m29468;

		public static StringAtom @m12472;

		public static StringAtom @z19681;

		public static StringAtom @z158257;

		public static StringAtom @m27330;

		public static StringAtom @z167485;

		public static StringAtom @m17314;

		public static StringAtom @z160921;

		public static StringAtom @z143685;

		public static StringAtom @m43778;

		public static StringAtom @z111805;

		public static StringAtom @m3004;

		public static StringAtom @m10604;

		public static StringAtom @m45782;

		public static StringAtom @z16091;

		public static StringAtom @m67796;

		public static StringAtom @z135413;

		public static StringAtom @m32148;

		public static StringAtom @m4632;

		public static StringAtom @z161265;

		public static StringAtom @m45374;

		public static StringAtom @z122697;

		public static StringAtom @m34332;

		public static StringAtom @m11338;

		public static StringAtom @m17114;

		public static StringAtom @z115259;

		public static StringAtom @m72768;

		public static StringAtom @m67716;

		public static StringAtom @m70136;

		public static StringAtom @m4064;

		public static StringAtom @m30212;

		public static StringAtom @m29582;

		public static StringAtom @z117519;

		public static StringAtom @m7646;

		public static StringAtom @m39554;

		public static StringAtom @z16685;

		public static StringAtom @z120491;

		public static StringAtom @m31058;

		public static StringAtom @z129885;

		public static StringAtom @m64522;

		public static StringAtom @m66516;

		public static StringAtom @z121111;

		public static StringAtom @z136987;

		public static StringAtom @m14914;

		public static StringAtom @z130173;

		public static StringAtom @z140847;

		public static StringAtom @z16773;

		public static StringAtom @z159523;

		public static StringAtom @m11900;

		public static StringAtom @m58384;

		public static StringAtom @z111889;

		public static StringAtom @z130827;

		public static StringAtom @m57370;

		public static StringAtom @z164001;

		public static StringAtom @m64330;

		public static StringAtom @m13446;

		public static StringAtom @m64118;

		public static StringAtom @m6404;

		public static StringAtom @z168815;

		public static StringAtom @z17647;

		public static StringAtom @m2438;

		public static StringAtom @m35676;

		public static StringAtom @m34880;

		public static StringAtom @z118757;

		public static StringAtom @m43060;

		public static StringAtom @z112681;

		public static StringAtom @z123709;

		public static StringAtom @z124085;

		public static StringAtom @z1845;

		public static StringAtom @z142549;

		public static StringAtom @z158399;

		public static StringAtom @z13853;

		public static StringAtom @z141501;

		public static StringAtom @z129583;

		public static StringAtom @m65534;

		public static StringAtom @m21740;

		public static StringAtom @z11665;

		public static StringAtom @z130513;

		public static StringAtom @m6444;

		public static StringAtom @z134277;

		public static StringAtom @z158535;

		public static StringAtom @z167847;

		public static StringAtom @m50950;

		public static StringAtom @m68016;

		public static StringAtom @m20674;

		public static StringAtom @z158019;

		public static StringAtom @m33476;

		public static StringAtom @z115039;

		public static StringAtom @z161019;

		public static StringAtom @z148381;

		public static StringAtom @m2588;

		public static StringAtom @z140495;

		public static StringAtom @m34508;

		public static StringAtom @z1905;

		public static StringAtom @m19790;

		public static StringAtom @z141961;

		public static StringAtom @m63846;

		public static StringAtom @z140761;

		public static StringAtom @z1951;

		public static StringAtom @z172595;

		public static StringAtom @m37378;

		public static StringAtom @z173519;

		public static StringAtom @z161047;

		public static StringAtom @m56350;

		public static StringAtom @z115017;

		public static StringAtom @z134541;

		public static StringAtom @z134551;

		public static StringAtom @z163521;

		public static StringAtom @m132;

		public static StringAtom @m10272;

		public static StringAtom @m21080;

		public static StringAtom @z114849;

		public static StringAtom @z123985;

		public static StringAtom @m46224;

		public static StringAtom @z171445;

		public static StringAtom @z129723;

		public static StringAtom @z158671;

		public static StringAtom @z17605;

		public static StringAtom @m16146;

		public static StringAtom @z114257;

		public static StringAtom @z146457;

		public static StringAtom @z127499;

		public static StringAtom @m58712;

		public static StringAtom @m66562;

		public static StringAtom @m15654;

		public static StringAtom @z148303;

		public static StringAtom @m9708;

		public static StringAtom @z122909;

		public static StringAtom @z162465;

		public static StringAtom @z161449;

		public static StringAtom @m9584;

		public static StringAtom @m18728;

		public static StringAtom @z159077;

		public static StringAtom @m35604;

		public static StringAtom @z134513;

		public static StringAtom @z137887;

		public static StringAtom @z160583;

		public static StringAtom @z17563;

		public static StringAtom @m71050;

		public static StringAtom @m41456;

		public static StringAtom @z173129;

		public static StringAtom @z137041;

		public static StringAtom @z110469;

		public static StringAtom @m13026;

		public static StringAtom @z158369;

		public static StringAtom @m2090;

		public static StringAtom @m4898;

		public static StringAtom @m42476;

		public static StringAtom @m15424;

		public static StringAtom @z112287;

		public static StringAtom @m66284;

		public static StringAtom @z161981;

		public static StringAtom @z157003;

		public static StringAtom @z155939;

		public static StringAtom @z14851;

		public static StringAtom @m14476;

		public static StringAtom @z171269;

		public static StringAtom @z120773;

		public static StringAtom @m39030;

		public static StringAtom @z113;

		public static StringAtom @z143105;

		public static StringAtom @z146787;

		public static StringAtom @z160763;

		public static StringAtom @m71290;

		public static StringAtom @m56236;

		public static StringAtom @m21184;

		public static StringAtom @z14635;

		public static StringAtom @z114527;

		public static StringAtom @m45600;

		public static StringAtom @m11912;

		public static StringAtom @z1907;

		public static StringAtom @z133965;

		public static StringAtom @z140609;

		public static StringAtom @m69266;

		public static StringAtom @z121729;

		public static StringAtom @m2328;

		public static StringAtom @m988;

		public static StringAtom @z167877;

		public static StringAtom @z119373;

		public static StringAtom @m156;

		public static StringAtom @z159965;

		public static StringAtom @m69252;

		public static StringAtom @m59242;

		public static StringAtom @z143181;

		public static StringAtom @z170481;

		public static StringAtom @z145773;

		public static StringAtom @m17334;

		public static StringAtom @m67926;

		public static StringAtom @z158173;

		public static StringAtom @m14604;

		public static StringAtom @m61686;

		public static StringAtom @z134515;

		public static StringAtom @z165873;

		public static StringAtom @z142443;

		public static StringAtom @m1740;

		public static StringAtom @m63400;

		public static StringAtom @z173041;

		public static StringAtom @m13668;

		public static StringAtom @m24002;

		public static StringAtom @z134333;

		public static StringAtom @m6394;

		public static StringAtom @z115583;

		public static StringAtom @m6772;

		public static StringAtom @m8402;

		public static StringAtom @m43618;

		public static StringAtom @m34512;

		public static StringAtom @m41472;

		public static StringAtom @m17638;

		public static StringAtom @z17129;

		public static StringAtom @z16383;

		public static StringAtom @z166401;

		public static StringAtom @z132985;

		public static StringAtom @m64762;

		public static StringAtom @z14673;

		public static StringAtom @m2546;

		public static StringAtom @z163787;

		public static StringAtom @z15339;

		public static StringAtom @m2604;

		public static StringAtom @z129969;

		public static StringAtom @m60920;

		public static StringAtom @z165147;

		public static StringAtom @z161165;

		public static StringAtom @z138635;

		public static StringAtom @z111855;

		public static StringAtom @z166563;

		public static StringAtom @z129269;

		public static StringAtom @z157561;

		public static StringAtom @z146293;

		public static StringAtom @m72490;

		public static StringAtom @m72886;

		public static StringAtom @z161199;

		public static StringAtom @m43332;

		public static StringAtom @z147775;

		public static StringAtom @z114579;

		public static StringAtom @z146725;

		public static StringAtom @m69000;

		public static StringAtom @m37732;

		public static StringAtom @z11399;

		public static StringAtom @z133085;

		public static StringAtom @m4080;

		public static StringAtom @z146195;

		public static StringAtom @m2564;

		public static StringAtom @z18787;

		public static StringAtom @z140925;

		public static StringAtom @m39144;

		public static StringAtom @m11482;

		public static StringAtom @m59396;

		public static StringAtom @m70960;

		public static StringAtom @m15614;

		public static StringAtom @m66734;

		public static StringAtom @m45370;

		public static StringAtom @z142437;

		public static StringAtom @m32668;

		public static StringAtom @z156559;

		public static StringAtom @z157863;

		public static StringAtom @z166753;

		public static StringAtom @z173199;

		public static StringAtom @z137907;

		public static StringAtom @z129305;

		public static StringAtom @z129823;

		public static StringAtom @m69900;

		public static StringAtom @m21372;

		public static StringAtom @m30702;

		public static StringAtom @m43260;

		public static StringAtom @m59136;

		public static StringAtom @z134507;

		public static StringAtom @m12082;

		public static StringAtom @m45586;

		public static StringAtom @m49464;

		public static StringAtom @m43122;

		public static StringAtom @m45854;

		public static StringAtom @m42856;

		public static StringAtom @m17586;

		public static StringAtom @z118803;

		public static StringAtom @z142189;

		public static StringAtom @m61392;

		public static StringAtom @z168237;

		public static StringAtom @z137495;

		public static StringAtom @z134005;

		public static StringAtom @m6564;

		public static StringAtom @z170525;

		public static StringAtom @z164003;

		public static StringAtom @z141409;

		public static StringAtom @z142619;

		public static StringAtom @z146181;

		public static StringAtom @z128015;

		public static StringAtom @z173317;

		public static StringAtom @z130411;

		public static StringAtom @z118817;

		public static StringAtom @m254;

		public static StringAtom @m6232;

		public static StringAtom @m2504;

		public static StringAtom @z149643;

		public static StringAtom @m61596;

		public static StringAtom @m48368;

		public static StringAtom @m33846;

		public static StringAtom @m58740;

		public static StringAtom @m364;

		public static StringAtom @m19446;

		public static StringAtom @m33100;

		public static StringAtom @z117795;

		public static StringAtom @z170285;

		public static StringAtom @z135295;

		public static StringAtom @z161361;

		public static StringAtom @m236;

		public static StringAtom @z142547;

		public static StringAtom @z137547;

		public static StringAtom @z16549;

		public static StringAtom @z117431;

		public static StringAtom @m15802;

		public static StringAtom @m15822;

		public static StringAtom @m71126;

		public static StringAtom @m11876;

		public static StringAtom @m58354;

		public static StringAtom @z11931;

		public static StringAtom @m71654;

		public static StringAtom @z157745;

		public static StringAtom @m47842;

		public static StringAtom @z160195;

		public static StringAtom @z112019;

		public static StringAtom @z129857;

		public static StringAtom @m31060;

		public static StringAtom @m26726;

		public static StringAtom @z171051;

		public static StringAtom @m69656;

		public static StringAtom @m35558;

		public static StringAtom @m42318;

		public static StringAtom @z112899;

		public static StringAtom @z170663;

		public static StringAtom @m38636;

		public static StringAtom @m1192;

		/// <summary>
		/// Another IntegerAtom slot sits among the StringAtom fields. As with the others, its value
		/// is fixed only by whatever code assigns it, not by anything in this declaration.
		/// </summary>
		public static IntegerAtom @m33900;

		public static StringAtom @z164969;

		public static StringAtom @z160807;

		public static StringAtom @m4738;

		public static StringAtom @z11653;

		public static StringAtom @z157143;

		public static StringAtom @z156847;

		public static StringAtom @m19330;

		public static StringAtom @m60568;

		public static StringAtom @m1690;

		public static StringAtom @z141603;

		public static StringAtom @m2602;

		public static StringAtom @z142585;

		public static StringAtom @m17084;

		public static StringAtom @z161255;

		public static StringAtom @m34536;

		public static StringAtom @z145571;

		public static StringAtom @z158303;

		public static StringAtom @z122871;

		public static StringAtom @m18818;

		public static StringAtom @z133561;

		public static StringAtom @m30222;

		public static StringAtom @m5704;

		public static StringAtom @z114477;

		public static StringAtom @z134511;

		public static StringAtom @z116395;

		public static StringAtom @z141539;

		public static StringAtom @z151;

		public static StringAtom @m42442;

		public static StringAtom @z134623;

		public static StringAtom @m23510;

		public static StringAtom @z116463;

		public static StringAtom @z135677;

		public static StringAtom @m56090;

		public static StringAtom @m3722;

		public static StringAtom @z168511;

		public static StringAtom @m18330;

		public static StringAtom @z140959;

		public static StringAtom @z110987;

		public static StringAtom @m63716;

		public static StringAtom @z118441;

		public static StringAtom @m6222;

		public static StringAtom @z170737;

		public static StringAtom @z16093;

		public static StringAtom @z139245;

		public static StringAtom @z173197;

		public static StringAtom @m11270;

		public static StringAtom @z142709;

		public static StringAtom @z130509;

		public static StringAtom @m12552;

		public static StringAtom @m56610;

		public static StringAtom @m17294;

		public static StringAtom @z13661;

		public static StringAtom @m31198;

		public static StringAtom @z118427;

		public static StringAtom @m55828;

		public static StringAtom @z116425;

		public static StringAtom @z116205;

		public static StringAtom @m71082;

		public static StringAtom @m70680;

		public static StringAtom @z110373;

		public static StringAtom @z134027;

		public static StringAtom @z11695;

		public static StringAtom @z118773;

		public static StringAtom @z117007;

		public static StringAtom @z158587;

		public static StringAtom @m42762;

		public static StringAtom @m16842;

		public static StringAtom @m16792;

		public static StringAtom @m6114;

		public static StringAtom @z116881;

		public static StringAtom @m7562;

		public static StringAtom @z135781;

		public static StringAtom @z12931;

		public static StringAtom @m17576;

		public static StringAtom @z122597;

		public static StringAtom @m17254;

		public static StringAtom @m70612;

		public static StringAtom @m26534;

		public static StringAtom @z114743;

		public static StringAtom @m4776;

		public static StringAtom @z159061;

		public static StringAtom @m29882;

		public static StringAtom @m1946;

		public static StringAtom @z118869;

		public static StringAtom @m70084;

		public static StringAtom @z149481;

		public static StringAtom @z163763;

		public static StringAtom @z17009;

		public static StringAtom @z136503;

		public static StringAtom @z129469;

		public static StringAtom @z120899;

		public static StringAtom @m1780;

		public static StringAtom @m42176;

		public static StringAtom @z146087;

		public static StringAtom @m73198;

		public static StringAtom @m1458;

		public static StringAtom @m38370;

		public static StringAtom @m15484;

		public static StringAtom @m48640;

		public static StringAtom @z140859;

		public static StringAtom @m10864;

		public static StringAtom @m66286;

		public static StringAtom @m57818;

		public static IntegerAtom @m6094;

		public static StringAtom @m72070;

		public static StringAtom @m1958;

		public static StringAtom @z169017;

		public static StringAtom @z158109;

		public static StringAtom @z140773;

		public static StringAtom @m35412;

		public static StringAtom @m73066;

		public static StringAtom @z168989;

		public static StringAtom @m4852;

		public static StringAtom @m4634;

		public static StringAtom @z157933;

		public static StringAtom @m67826;

		public static StringAtom @m32418;

		public static StringAtom @m67956;

		public static StringAtom @m4752;

		public static StringAtom @m6188;

		public static StringAtom @z16589;

		public static StringAtom @z16345;

		public static StringAtom @z160053;

		public static StringAtom @z157727;

		public static StringAtom @m45864;

		public static StringAtom @z130935;

		public static StringAtom @z15887;

		public static StringAtom @m46636;

		public static StringAtom @z172417;

		public static StringAtom @z142877;

		public static StringAtom @m37548;

		public static StringAtom @m1594;

		public static StringAtom @z136971;

		public static StringAtom @z172491;

		public static StringAtom @m21552;

		public static StringAtom @m30784;

		public static StringAtom @m42572;

		public static StringAtom @m63776;

		public static StringAtom @m36560;

		public static StringAtom @m17244;

		public static StringAtom @z133511;

		public static StringAtom @z129677;

		public static StringAtom @z169265;

		public static StringAtom @z134625;

		public static StringAtom @m14194;

		public static StringAtom @z14809;

		public static StringAtom @z155923;

		public static StringAtom @z137969;

		public static StringAtom @z120909;

		public static StringAtom @z137825;

		public static StringAtom @m72474;

		public static StringAtom @z143825;

		public static StringAtom @z121711;

		public static StringAtom @z11825;

		public static StringAtom @z116563;

		public static StringAtom @m21766;

		public static StringAtom @m63848;

		public static StringAtom @z121283;

		public static StringAtom @z18963;

		public static StringAtom @m7260;

		public static StringAtom @m39316;

		public static StringAtom @z167349;

		public static StringAtom @m67816;

		public static StringAtom @m18412;

		public static StringAtom @z116633;

		public static StringAtom @z116623;

		public static StringAtom @z116653;

		public static StringAtom @z116643;

		public static StringAtom @z116663;

		public static StringAtom @z14191;

		public static StringAtom @z114819;

		public static StringAtom @z116077;

		public static StringAtom @m2798;

		public static StringAtom @m70464;

		public static StringAtom @z110675;

		public static StringAtom @m12638;

		public static StringAtom @m15738;

		public static StringAtom @z123987;

		public static StringAtom @z161241;

		public static StringAtom @m57092;

		public static StringAtom @z17035;

		public static StringAtom @m152;

		public static StringAtom @z14853;

		public static StringAtom @z16269;

		public static StringAtom @m22870;

		public static StringAtom @m32000;

		public static StringAtom @m10118;

		public static StringAtom @m30926;

		public static StringAtom @z114193;

		public static StringAtom @z149593;

		public static StringAtom @z114791;

		public static StringAtom @z140227;

		public static StringAtom @m58230;

		public static StringAtom @z164251;

		public static StringAtom @z167837;

		public static StringAtom @z112183;

		public static StringAtom @z130475;

		public static StringAtom @m55856;

		public static StringAtom @z146133;

		public static StringAtom @z12505;

		public static StringAtom @z171049;

		public static StringAtom @z120857;

		public static StringAtom @z141575;

		public static StringAtom @z159957;

		public static StringAtom @z12275;

		public static StringAtom @m68026;

		public static StringAtom @z146663;

		public static StringAtom @m33952;

		public static StringAtom @m55966;

		public static StringAtom @m58302;

		public static StringAtom @z110053;

		public static StringAtom @m41452;

		public static StringAtom @m20840;

		public static StringAtom @m10134;

		public static StringAtom @z124317;

		public static StringAtom @z122643;

		public static StringAtom @z145281;

		public static StringAtom @z138639;

		public static StringAtom @m37558;

		public static StringAtom @z120671;

		public static StringAtom @m29342;

		public static StringAtom @z146529;

		public static StringAtom @z167163;

		public static StringAtom @z168493;

		public static StringAtom @z16585;

		public static StringAtom @m9844;

		public static StringAtom @m30870;

		public static StringAtom @z165237;

		public static StringAtom @z116533;

		public static StringAtom @z116543;

		public static StringAtom @z116513;

		public static StringAtom @z116523;

		public static StringAtom @z116573;

		public static StringAtom @z116583;

		public static StringAtom @z116553;

		public static StringAtom @m67806;

		public static StringAtom @m20786;

		public static StringAtom @m72404;

		public static StringAtom @z116593;

		public static StringAtom @z116603;

		public static StringAtom @z14727;

		public static StringAtom @z111793;

		public static StringAtom @z169167;

		public static StringAtom @z110151;

		public static StringAtom @z129941;

		public static StringAtom @m12080;

		public static StringAtom @z137935;

		public static StringAtom @m17074;

		public static StringAtom @z139397;

		public static StringAtom @m5842;

		public static StringAtom @m47652;

		public static StringAtom @z130953;

		public static StringAtom @m5152;

		public static StringAtom @m59272;

		public static StringAtom @m258;

		public static StringAtom @m15104;

		public static StringAtom @z146117;

		public static StringAtom @m56772;

		public static StringAtom @m46180;

		public static StringAtom @z135909;

		public static StringAtom @z167867;

		public static StringAtom @m43654;

		public static StringAtom @m70276;

		public static StringAtom @z128159;

		public static StringAtom @m6458;

		public static StringAtom @m67836;

		public static StringAtom @m48304;

		public static StringAtom @z15309;

		public static StringAtom @z167367;

		public static StringAtom @z146681;

		public static StringAtom @z164521;

		public static StringAtom @z131011;

		public static StringAtom @z112043;

		public static StringAtom @m27140;

		public static StringAtom @z164073;

		public static StringAtom @z137959;

		public static StringAtom @m57286;

		public static StringAtom @z133859;

		public static StringAtom @m22758;

		public static StringAtom @m43760;

		public static StringAtom @m21328;

		public static StringAtom @m20634;

		public static StringAtom @z160713;

		public static StringAtom @m59288;

		public static StringAtom @m33184;

		public static StringAtom @z143683;

		public static StringAtom @m31208;

		public static StringAtom @m37434;

		public static StringAtom @z130553;

		public static StringAtom @m11804;

		public static StringAtom @m2518;

		public static StringAtom @z159583;

		public static StringAtom @z142855;

		public static StringAtom @m42444;

		public static StringAtom @m36352;

		public static StringAtom @m24360;

		public static StringAtom @z157013;

		public static StringAtom @z146613;

		public static StringAtom @z133115;

		public static StringAtom @m3864;

		public static StringAtom @m10240;

		public static StringAtom @m2224;

		public static StringAtom @m68046;

		public static StringAtom @m55924;

		public static StringAtom @z15495;

		public static StringAtom @z137701;

		public static StringAtom @z115279;

		public static StringAtom @z19053;

		public static StringAtom @z114239;

		public static StringAtom @z132039;

		public static StringAtom @z15189;

		public static StringAtom @z166733;

		public static StringAtom @m30476;

		public static StringAtom @m2024;

		public static StringAtom @z165819;

		public static StringAtom @z135127;

		public static StringAtom @m59892;

		public static StringAtom @z143493;

		public static StringAtom @m27354;

		public static StringAtom @z1713;

		public static StringAtom @z159035;

		public static StringAtom @z117967;

		public static StringAtom @m67936;

		public static StringAtom @m11924;

		public static StringAtom @z123301;

		public static StringAtom @m63814;

		public static StringAtom @m63830;

		public static StringAtom @z148407;

		public static StringAtom @m72368;

		public static StringAtom @m6888;

		public static StringAtom @z163401;

		public static StringAtom @z116445;

		public static StringAtom @m12018;

		public static StringAtom @z170579;

		public static StringAtom @m8534;

		public static StringAtom @z12695;

		public static StringAtom @m19036;

		public static StringAtom @m40292;

		public static StringAtom @m71426;

		public static StringAtom @z163875;

		public static StringAtom @z143639;

		public static StringAtom @m43074;

		public static StringAtom @m4740;

		public static StringAtom @z15535;

		public static StringAtom @m9904;

		public static StringAtom @m22156;

		public static StringAtom @m7180;

		public static StringAtom @m9868;

		public static StringAtom @z16281;

		public static StringAtom @z160711;

		public static StringAtom @m59092;

		public static StringAtom @m37236;

		public static StringAtom @m37482;

		public static StringAtom @z158341;

		public static StringAtom @z161665;

		public static StringAtom @z111925;

		public static StringAtom @z12561;

		public static StringAtom @z110253;

		public static StringAtom @z120673;

		public static StringAtom @z112081;

		public static StringAtom @z15953;

		public static StringAtom @m30490;

		public static StringAtom @m17274;

		public static StringAtom @z119461;

		public static StringAtom @m20774;

		public static StringAtom @m11488;

		public static StringAtom @m33746;

		public static StringAtom @m42;

		public static StringAtom @z143795;

		public static StringAtom @m70678;

		public static StringAtom @m41618;

		public static StringAtom @m29572;

		public static StringAtom @z143123;

		public static StringAtom @z157879;

		public static StringAtom @z122639;

		public static StringAtom @m1560;

		public static StringAtom @z135675;

		public static StringAtom @z116931;

		public static StringAtom @z120775;

		public static StringAtom @z157287;

		public static StringAtom @z16505;

		public static StringAtom @m46148;

		public static StringAtom @z130123;

		public static StringAtom @z11979;

		public static StringAtom @m12606;

		public static StringAtom @m59076;

		public static StringAtom @m7624;

		public static StringAtom @m24916;

		public static StringAtom @m19666;

		public static StringAtom @z165557;

		public static StringAtom @m1824;

		public static StringAtom @z132625;

		public static StringAtom @z137431;

		public static StringAtom @z170283;

		public static StringAtom @m24706;

		public static StringAtom @m59724;

		public static StringAtom @m68224;

		public static StringAtom @m73538;

		public static StringAtom @z133461;

		public static StringAtom @z171455;

		public static StringAtom @m68956;

		public static StringAtom @m4924;

		public static StringAtom @z112617;

		public static StringAtom @z1253;

		public static StringAtom @z116037;

		public static StringAtom @m31218;

		public static StringAtom @z157651;

		public static StringAtom @z14633;

		public static StringAtom @m34878;

		public static StringAtom @m12144;

		public static StringAtom @m56752;

		public static StringAtom @m30066;

		public static StringAtom @z143179;

		public static StringAtom @m60204;

		public static StringAtom @z142441;

		public static StringAtom @z111817;

		public static StringAtom @m6496;

		public static StringAtom @m20758;

		public static StringAtom @z141471;

		public static StringAtom @z17261;

		public static StringAtom @z17565;

		public static StringAtom @m2098;

		public static StringAtom @m10934;

		public static StringAtom @m46814;

		public static StringAtom @z120831;

		public static StringAtom @m11792;

		public static StringAtom @m12154;

		public static StringAtom @z143619;

		public static StringAtom @z170527;

		public static StringAtom @m17174;

		public static StringAtom @m17184;

		public static StringAtom @m17154;

		public static StringAtom @m17164;

		public static StringAtom @m17134;

		public static StringAtom @m17144;

		public static StringAtom @z130809;

		public static StringAtom @m37568;

		public static StringAtom @z132093;

		public static StringAtom @m2004;

		public static StringAtom @m17214;

		public static StringAtom @z117499;

		public static StringAtom @z167695;

		public static StringAtom @z114497;

		public static StringAtom @z110105;

		public static StringAtom @m37988;

		public static StringAtom @z142845;

		public static StringAtom @m71016;

		public static StringAtom @m4902;

		public static StringAtom @m12808;

		public static StringAtom @m49522;

		public static StringAtom @m29268;

		public static StringAtom @z112579;

		public static StringAtom @z143561;

		public static StringAtom @z160377;

		public static StringAtom @z170347;

		public static StringAtom @m61666;

		public static StringAtom @z156349;

		public static StringAtom @m41318;

		public static StringAtom @z13697;

		public static StringAtom @z131719;

		public static StringAtom @m1428;

		public static StringAtom @m72328;

		public static StringAtom @z112029;

		public static StringAtom @m34230;

		public static StringAtom @m252;

		/// <summary>
		/// The fields are not marked volatile and no lock guards them. If one thread writes a field
		/// while another reads it, this declaration gives no ordering guarantee, so any code that
		/// assigns these values concurrently with readers has to synchronize on its own.
		/// </summary>
		public static IntegerAtom @z137015;

		public static StringAtom @z14763;

		public static StringAtom @z133897;

		public static StringAtom @m9360;

		public static StringAtom @m15668;

		public static StringAtom @z163969;

		public static StringAtom @m30756;

		public static StringAtom @m10662;

		public static StringAtom @m6904;

		public static StringAtom @m63800;

		public static StringAtom @m9856;

		public static StringAtom @z167887;

		public static StringAtom @z143781;

		public static StringAtom @z156447;

		public static StringAtom @z12123;

		public static StringAtom @z169239;

		public static StringAtom @m12030;

		public static StringAtom @m6492;

		public static StringAtom @z170777;

		public static StringAtom @z129753;

		public static StringAtom @m1688;

		public static StringAtom @z130457;

		public static StringAtom @m57272;

		public static StringAtom @z146409;

		public static StringAtom @z123025;

		public static StringAtom @z157801;

		public static StringAtom @z119757;

		public static StringAtom @z122567;

		public static StringAtom @z17579;

		public static StringAtom @z172475;

		public static StringAtom @m5858;

		public static StringAtom @z155807;

		public static StringAtom @m37664;

		public static StringAtom @m22578;

		public static StringAtom @z139517;

		public static StringAtom @z16165;

		public static StringAtom @z158279;

		public static StringAtom @m34510;

		public static StringAtom @m37824;

		public static StringAtom @m66474;

		public static StringAtom @z114267;

		public static StringAtom @m22884;

		public static StringAtom @m5844;

		public static StringAtom @z16009;

		public static StringAtom @m59258;

		public static StringAtom @z146515;

		public static StringAtom @m38204;

		public static StringAtom @z110121;

		public static StringAtom @z159075;

		public static StringAtom @m1664;

		public static StringAtom @z143261;

		public static StringAtom @m61362;

		public static StringAtom @z16497;

		public static StringAtom @z14819;

		public static StringAtom @z159813;

		public static StringAtom @z123359;

		public static StringAtom @z122699;

		public static StringAtom @z170123;

		public static StringAtom @z130397;

		public static StringAtom @z143763;

		public static StringAtom @z156455;

		public static StringAtom @m17622;

		public static StringAtom @m37012;

		public static StringAtom @z129739;

		public static StringAtom @z139911;

		public static StringAtom @m70436;

		public static StringAtom @z133145;

		public static StringAtom @z171145;

		public static StringAtom @z127943;

		public static StringAtom @m6756;

		public static StringAtom @m60600;

		public static StringAtom @m21380;

		public static StringAtom @z130479;

		public static StringAtom @m67630;

		public static StringAtom @m36072;

		public static StringAtom @z142045;

		public static StringAtom @m4660;

		public static StringAtom @z152427;

		public static StringAtom @m46008;

		public static StringAtom @m6680;

		public static StringAtom @m23018;

		public static StringAtom @m66418;

		public static StringAtom @z129107;

		public static StringAtom @z130715;

		public static StringAtom @z11071;

		public static StringAtom @m5306;

		public static StringAtom @m31900;

		public static StringAtom @z133491;

		public static StringAtom @z130993;

		public static StringAtom @z160489;

		public static StringAtom @m350;

		public static StringAtom @z133923;

		public static StringAtom @z145191;

		public static StringAtom @z117441;

		public static StringAtom @z129663;

		public static StringAtom @m70496;

		public static StringAtom @z131059;

		public static StringAtom @z163789;

		public static StringAtom @z137377;

		public static StringAtom @m59740;

		public static StringAtom @m15586;

		public static StringAtom @m34052;

		public static StringAtom @m952;

		public static StringAtom @m61252;

		public static StringAtom @z172785;

		public static StringAtom @z16813;

		public static StringAtom @m37850;

		public static StringAtom @m29088;

		public static StringAtom @m69014;

		public static StringAtom @m10908;

		public static StringAtom @m11816;

		public static StringAtom @z169163;

		public static StringAtom @z171379;

		public static StringAtom @z14219;

		public static StringAtom @m22832;

		public static StringAtom @z120485;

		public static StringAtom @z148653;

		public static StringAtom @z19707;

		public static StringAtom @z156857;

		public static StringAtom @z122637;

		public static StringAtom @z171867;

		public static IntegerAtom @z145175;

		public static StringAtom @z14739;

		public static StringAtom @m7220;

		public static StringAtom @z129601;

		public static StringAtom @m36046;

		public static StringAtom @m58398;

		public static StringAtom @m14428;

		public static StringAtom @z111901;

		public static StringAtom @m14372;

		public static StringAtom @m28000;

		public static StringAtom @z123973;

		public static StringAtom @m6052;

		public static StringAtom @m12680;

		public static StringAtom @m67976;

		public static StringAtom @z129611;

		public static StringAtom @z167565;

		public static StringAtom @m73506;

		public static StringAtom @z140507;

		public static StringAtom @z133003;

		public static StringAtom @z122835;

		public static StringAtom @z143823;

		public static StringAtom @z159047;

		public static StringAtom @z111877;

		public static StringAtom @m2836;

		public static StringAtom @z11757;

		public static StringAtom @z164599;

		public static StringAtom @m34624;

		public static StringAtom @z129453;

		public static StringAtom @z14205;

		public static StringAtom @z120463;

		public static StringAtom @z11577;

		public static StringAtom @z124003;

		public static StringAtom @z115579;

		public static StringAtom @m22848;

		public static StringAtom @z130769;

		public static StringAtom @m22644;

		public static StringAtom @z143621;

		public static StringAtom @z143495;

		public static StringAtom @z158099;

		public static StringAtom @m1456;

		public static StringAtom @z142529;

		public static StringAtom @z158119;

		public static StringAtom @m61266;

		public static StringAtom @z130455;

		public static StringAtom @m26734;

		public static StringAtom @z112639;

		public static StringAtom @z114647;

		public static StringAtom @m7008;

		public static StringAtom @z14751;

		public static StringAtom @z111913;

		public static StringAtom @m67756;

		public static StringAtom @z11675;

		public static StringAtom @m58150;

		public static StringAtom @z129851;

		public static StringAtom @m5064;

		public static StringAtom @z110895;

		public static StringAtom @m68036;

		public static StringAtom @z114747;

		public static StringAtom @z11663;

		public static StringAtom @z158785;

		public static StringAtom @z130357;

		public static StringAtom @z14065;

		public static StringAtom @z161333;

		public static StringAtom @z158595;

		public static StringAtom @m73414;

		public static StringAtom @z121893;

		public static StringAtom @z118833;

		public static StringAtom @z113715;

		public static StringAtom @z142617;

		public static StringAtom @z120749;

		public static StringAtom @m15812;

		public static StringAtom @m12182;

		public static StringAtom @m15832;

		public static StringAtom @z14063;

		public static StringAtom @z14079;

		public static StringAtom @m15842;

		public static StringAtom @m56742;

		public static StringAtom @m15862;

		public static StringAtom @m15892;

		public static StringAtom @m15882;

		public static StringAtom @m8964;

		public static StringAtom @z155893;

		public static StringAtom @z161889;

		public static StringAtom @m59472;

		public static StringAtom @z158577;

		public static StringAtom @m37028;

		public static StringAtom @z143761;

		public static StringAtom @m4356;

		public static StringAtom @z130537;

		public static StringAtom @z171487;

		public static StringAtom @m60750;

		public static StringAtom @z127645;

		public static StringAtom @z141195;

		public static StringAtom @z18769;

		public static StringAtom @m3572;

		public static StringAtom @m6632;

		public static StringAtom @m29650;

		public static StringAtom @z166417;

		public static StringAtom @m2480;

		public static StringAtom @m11878;

		public static StringAtom @z129161;

		public static StringAtom @m22942;

		public static StringAtom @m48330;

		public static StringAtom @m33782;

		public static StringAtom @m8538;

		public static StringAtom @m70266;

		public static StringAtom @m73468;

		public static StringAtom @z118787;

		public static StringAtom @z112041;

		public static StringAtom @m43302;

		public static StringAtom @m37014;

		public static StringAtom @z161201;

		public static StringAtom @m8856;

		public static StringAtom @z18481;

		public static StringAtom @m67162;

		public static StringAtom @z116673;

		public static StringAtom @z116613;

		public static StringAtom @z116503;

		public static StringAtom @z116713;

		public static StringAtom @z116703;

		public static StringAtom @z116693;

		public static StringAtom @z116683;

		public static StringAtom @z119717;

		public static StringAtom @z136185;

		public static StringAtom @z116733;

		public static StringAtom @z116723;

		public static StringAtom @m41500;

		public static StringAtom @m15636;

		public static StringAtom @m12758;

		public static StringAtom @m29794;

		public static StringAtom @z116087;

		public static StringAtom @z16533;

		public static StringAtom @m4830;

		public static StringAtom @m21330;

		public static StringAtom @m60346;

		public static StringAtom @m34514;

		public static StringAtom @m65770;

		public static StringAtom @m5886;

		public static StringAtom @z137067;

		public static StringAtom @z122831;

		public static StringAtom @m59152;

		public static StringAtom @z13847;

		public static StringAtom @m11794;

		public static StringAtom @m30336;

		public static StringAtom @m30578;

		public static StringAtom @z145855;

		public static StringAtom @z13467;

		public static StringAtom @z128987;

		public static StringAtom @m56472;

		public static StringAtom @m41454;

		public static StringAtom @z158203;

		public static StringAtom @z12565;

		public static StringAtom @z19729;

		public static StringAtom @z116375;

		public static StringAtom @m61860;

		public static StringAtom @z115249;

		public static StringAtom @z167153;

		public static StringAtom @m66752;

		public static StringAtom @m4370;

		public static StringAtom @m70284;

		public static StringAtom @z160683;

		public static StringAtom @z158427;

		public static StringAtom @m23302;

		public static StringAtom @m70280;

		public static StringAtom @z1151;

		public static StringAtom @z152401;

		public static StringAtom @z1173;

		public static StringAtom @z115613;

		public static StringAtom @m12346;

		public static StringAtom @z1667;

		public static StringAtom @z16679;

		public static StringAtom @m6212;

		public static StringAtom @m48704;

		public static StringAtom @m12172;

		public static StringAtom @m64994;

		public static StringAtom @m32038;

		public static StringAtom @m23108;

		public static StringAtom @m34262;

		public static StringAtom @m30456;

		public static StringAtom @z113297;

		public static StringAtom @m5190;

		public static StringAtom @m16812;

		public static StringAtom @z164275;

		public static StringAtom @z112489;

		public static StringAtom @m39318;

		public static StringAtom @m72476;

		public static StringAtom @m71706;

		public static StringAtom @z130437;

		public static StringAtom @m46772;

		public static StringAtom @z114509;

		public static StringAtom @m67746;

		public static StringAtom @m46132;

		public static StringAtom @z170057;

		public static StringAtom @z171397;

		public static StringAtom @z164497;

		public static StringAtom @z143361;

		public static StringAtom @m66372;

		public static StringAtom @z110123;

		public static StringAtom @m3848;

		public static StringAtom @z133979;

		public static StringAtom @m59964;

		public static StringAtom @z158927;

		public static StringAtom @m43636;

		public static StringAtom @z16541;

		public static StringAtom @m70694;

		public static StringAtom @z156597;

		public static StringAtom @m19908;

		public static StringAtom @m68482;

		public static StringAtom @z130507;

		public static StringAtom @z1191;

		public static StringAtom @m1118;

		public static StringAtom @m60786;

		public static StringAtom @m67776;

		public static StringAtom @z19261;

		public static StringAtom @z19869;

		public static StringAtom @m10598;

		public static StringAtom @m30512;

		public static StringAtom @m3698;

		public static StringAtom @z19709;

		public static StringAtom @m4750;

		public static StringAtom @m30460;

		public static StringAtom @m4672;

		public static StringAtom @m63872;

		public static StringAtom @m23016;

		public static StringAtom @z133721;

		public static StringAtom @m58726;

		public static StringAtom @m16116;

		public static StringAtom @m6582;

		public static StringAtom @m11856;

		public static StringAtom @z129687;

		public static StringAtom @z129853;

		public static StringAtom @m10120;

		public static StringAtom @m40900;

		public static StringAtom @z14647;

		public static StringAtom @m34040;

		public static StringAtom @m6534;

		public static StringAtom @z110537;

		public static StringAtom @m8902;

		public static StringAtom @z124705;

		public static StringAtom @m16832;

		public static StringAtom @z12227;

		public static StringAtom @m59540;

		public static StringAtom @z166859;

		public static StringAtom @z170581;

		public static StringAtom @z130153;

		public static StringAtom @z118727;

		public static StringAtom @z135755;

		public static StringAtom @m64134;

		public static StringAtom @m60160;

		public static StringAtom @m57244;

		public static StringAtom @z130183;

		public static StringAtom @m23136;

		public static StringAtom @m6304;

		public static StringAtom @z159241;

		public static StringAtom @m24318;

		public static StringAtom @m34538;

		public static StringAtom @z131249;

		public static StringAtom @z170281;

		public static StringAtom @z142833;

		public static StringAtom @z159093;

		public static StringAtom @z164447;

		public static StringAtom @z142659;

		public static StringAtom @m68470;

		public static StringAtom @m2692;

		public static StringAtom @m12320;

		public static StringAtom @z156089;

		public static StringAtom @m37376;

		public static StringAtom @z170463;

		public static StringAtom @z170439;

		public static StringAtom @m1694;

		public static StringAtom @z116493;

		public static StringAtom @m15902;

		public static StringAtom @m14876;

		public static StringAtom @z116067;

		public static StringAtom @m12518;

		public static StringAtom @m17046;

		public static StringAtom @z168481;

		public static StringAtom @m17234;

		public static StringAtom @m17094;

		public static StringAtom @m36576;

		public static StringAtom @m47892;

		public static StringAtom @z116921;

		public static StringAtom @m36578;

		public static StringAtom @z117529;

		public static StringAtom @z117509;

		public static StringAtom @m34540;

		public static StringAtom @z167147;

		public static StringAtom @m17354;

		public static StringAtom @m33592;

		public static StringAtom @z117421;

		public static StringAtom @z159273;

		public static StringAtom @m11902;

		public static StringAtom @m63900;

		public static StringAtom @z17481;

		public static StringAtom @m7508;

		public static StringAtom @m19418;

		public static StringAtom @z132231;

		public static StringAtom @m46088;

		public static StringAtom @m42602;

		public static StringAtom @m6438;

		public static StringAtom @z164413;

		public static StringAtom @m66788;

		public static StringAtom @m57048;

		public static StringAtom @m35138;

		public static StringAtom @m59686;

		public static StringAtom @z130315;

		public static StringAtom @m17104;

		public static StringAtom @m37136;

		public static StringAtom @z1133;

		public static StringAtom @m30010;

		public static StringAtom @z143591;

		public static StringAtom @z11689;

		public static StringAtom @z114745;

		public static StringAtom @z16887;

		public static StringAtom @m29854;

		public static StringAtom @z11945;

		public static StringAtom @m15590;

		public static StringAtom @z158439;

		public static StringAtom @m35506;

		public static StringAtom @z14881;

		public static StringAtom @z159257;

		public static StringAtom @z15341;

		public static StringAtom @z160549;

		public static StringAtom @z118453;

		public static StringAtom @m10550;

		public static StringAtom @m59074;

		public static StringAtom @z158229;

		public static StringAtom @z114121;

		public static StringAtom @m67350;

		public static StringAtom @m1504;

		public static StringAtom @m21334;

		public static StringAtom @z115591;

		public static StringAtom @z129055;

		public static StringAtom @z148627;

		public static StringAtom @z146209;

		public static StringAtom @m1904;

		public static StringAtom @m33898;

		public static StringAtom @z149607;

		public static StringAtom @m67916;

		public static StringAtom @m71760;

		public static StringAtom @m17364;

		public static StringAtom @m33546;

		public static StringAtom @m31458;

		public static StringAtom @m18146;

		public static StringAtom @m12628;

		public static StringAtom @m5340;

		public static StringAtom @m6092;

		public static StringAtom @z130163;

		public static StringAtom @m5656;

		public static StringAtom @z1303;

		public static StringAtom @m59646;

		public static StringAtom @z168985;

		public static StringAtom @z119343;

		public static StringAtom @z139669;

		public static StringAtom @m71454;

		public static StringAtom @m56246;

		public static StringAtom @m48298;

		public static StringAtom @z139271;

		public static StringAtom @z18781;

		public static StringAtom @z19359;

		public static StringAtom @z135637;

		public static StringAtom @z1705;

		public static StringAtom @z110863;

		public static StringAtom @z16677;

		public static StringAtom @z112731;

		public static StringAtom @z118383;

		public static StringAtom @m21200;

		public static StringAtom @z172769;

		public static StringAtom @z139317;

		public static StringAtom @m1968;

		public static StringAtom @z112687;

		public static StringAtom @m40226;

		public static StringAtom @m4774;

		public static StringAtom @z115269;

		public static StringAtom @m60962;

		public static StringAtom @m49544;

		public static StringAtom @z11333;

		public static StringAtom @z116997;

		public static StringAtom @z123177;

		public static StringAtom @z165975;

		public static StringAtom @z115639;

		public static StringAtom @z112017;

		public static StringAtom @m70764;

		public static StringAtom @m12298;

		public static StringAtom @m40996;

		public static StringAtom @z168263;

		public static StringAtom @z15925;

		public static StringAtom @z125885;

		public static StringAtom @z1169;

		public static StringAtom @z134879;

		public static StringAtom @m12678;

		public static StringAtom @m37302;

		public static StringAtom @m43346;

		public static StringAtom @m67906;

		public static StringAtom @m59008;

		public static StringAtom @m24296;

		public static StringAtom @z165217;

		public static StringAtom @m6102;

		public static StringAtom @z137663;

		public static StringAtom @m10790;

		public static StringAtom @z131707;

		public static StringAtom @m3660;

		public static StringAtom @m59590;

		public static StringAtom @z129005;

		public static StringAtom @m5496;

		public static StringAtom @m14924;

		public static StringAtom @z110363;

		public static StringAtom @z127445;

		public static StringAtom @z114427;

		public static StringAtom @m956;

		public static StringAtom @z14659;

		public static StringAtom @z158469;

		public static StringAtom @z15549;

		public static StringAtom @m1474;

		public static StringAtom @m19690;

		public static StringAtom @m6532;

		public static StringAtom @m57800;

		public static StringAtom @m7606;

		public static StringAtom @m65098;

		public static StringAtom @z129231;

		public static StringAtom @m42806;

		public static StringAtom @z16393;

		public static StringAtom @z158489;

		public static StringAtom @m17818;

		public static StringAtom @m18758;

		public static StringAtom @m27342;

		public static StringAtom @z171353;

		public static StringAtom @z156921;

		public static StringAtom @z157993;

		public static StringAtom @z130443;

		public static StringAtom @m880;

		public static StringAtom @m14458;

		public static StringAtom @m6440;

		public static StringAtom @m72418;

		public static StringAtom @z145643;

		public static StringAtom @z125883;

		public static StringAtom @m37222;

		public static StringAtom @z142699;

		public static StringAtom @m58280;

		public static StringAtom @m63944;

		public static StringAtom @m46046;

		public static StringAtom @m14108;

		public static StringAtom @z17303;

		public static StringAtom @z134539;

		public static StringAtom @z121335;

		public static StringAtom @m67180;

		public static StringAtom @z156363;

		public static StringAtom @m150;

		public static StringAtom @z145373;

		public static StringAtom @z122331;

		public static StringAtom @m1398;

		public static StringAtom @m3844;

		public static StringAtom @z120561;

		public static StringAtom @m42440;

		public static StringAtom @z143523;

		public static StringAtom @m23972;

		public static StringAtom @z18341;

		public static StringAtom @z112005;

		public static StringAtom @m56798;

		public static StringAtom @m3502;

		public static StringAtom @m20654;

		public static StringAtom @m33448;

		public static StringAtom @m33576;

		public static StringAtom @z112677;

		public static StringAtom @m29034;

		public static StringAtom @z143467;

		public static StringAtom @m41538;

		public static StringAtom @m4900;

		public static StringAtom @z111791;

		public static StringAtom @m26282;

		public static StringAtom @z120545;

		public static StringAtom @m70696;

		public static StringAtom @m70044;

		public static StringAtom @z12947;

		public static StringAtom @z11229;

		public static StringAtom @m41664;

		public static StringAtom @z145601;

		public static StringAtom @m66736;

		public static StringAtom @m22930;

		public static StringAtom @z16633;

		public static StringAtom @m2034;

		public static StringAtom @m39100;

		public static StringAtom @m59768;

		public static StringAtom @m36868;

		public static StringAtom @m11926;

		public static StringAtom @m65946;

		public static StringAtom @z11473;

		public static StringAtom @z128773;

		public static StringAtom @m3850;

		public static StringAtom @m41274;

		public static StringAtom @z157271;

		public static StringAtom @m70434;

		public static StringAtom @z158479;

		public static StringAtom @m64616;

		public static StringAtom @z159605;

		public static StringAtom @m56622;

		public static StringAtom @m71488;

		public static StringAtom @m56612;

		public static StringAtom @m192;

		public static StringAtom @z137457;

		public static StringAtom @z167469;

		public static StringAtom @m58670;

		public static StringAtom @z145295;

		public static StringAtom @m70578;

		public static StringAtom @m70482;

		public static StringAtom @z133349;

		public static StringAtom @m14818;

		public static StringAtom @m67966;

		public static StringAtom @z129955;

		public static StringAtom @z13929;

		public static StringAtom @m48666;

		public static StringAtom @z146225;

		public static StringAtom @z17181;

		public static StringAtom @m71456;

		public static StringAtom @m72770;

		public static StringAtom @z12655;

		public static StringAtom @m20642;

		public static StringAtom @z161919;

		public static StringAtom @m58228;

		public static StringAtom @m18368;

		public static StringAtom @m33130;

		public static StringAtom @z157713;

		public static StringAtom @z159625;

		public static StringAtom @m34028;

		/// <summary>
		/// This is the only FloatAtom field in this declaration; the rest are StringAtom or
		/// IntegerAtom. Code that handles every field by its atom type needs a separate case for
		/// this one.
		/// </summary>
		public static FloatAtom @z11693;

		public static StringAtom @z112031;

		public static StringAtom @z143589;

		public static StringAtom @m55982;

		public static StringAtom @m68382;

		public static StringAtom @m23360;

		public static StringAtom @z167231;

		public static StringAtom @m30786;

		public static StringAtom @z170723;

		public static StringAtom @z13571;

		public static StringAtom @z172473;

		public static StringAtom @m14456;

		public static StringAtom @m42778;

		public static StringAtom @z111481;

		public static StringAtom @z143139;

		public static StringAtom @z166501;

		public static StringAtom @z1135;

		public static StringAtom @m41540;

		public static StringAtom @m66786;

		public static StringAtom @m59182;

		public static StringAtom @z17623;

		public static StringAtom @z13721;

		public static StringAtom @z149313;

		public static StringAtom @z156101;

		public static StringAtom @z132667;

		public static StringAtom @z143103;

		public static StringAtom @m11806;

		public static StringAtom @z123035;

		public static StringAtom @z130729;

		public static StringAtom @z16565;

		public static StringAtom @m24358;

		public static StringAtom @z131829;

		public static StringAtom @m70460;

		public static StringAtom @m68316;

		public static StringAtom @m12886;

		public static StringAtom @z159197;

		public static StringAtom @m15248;

		public static StringAtom @m41018;

		public static StringAtom @z169903;

		public static StringAtom @m30046;

		public static StringAtom @m5006;

		public static StringAtom @z16797;

		public static StringAtom @m29146;

		public static StringAtom @z18235;

		public static StringAtom @z138607;

		public static StringAtom @m16950;

		public static StringAtom @m72542;

		public static StringAtom @m56762;

		public static StringAtom @z157369;

		public static StringAtom @m70012;

		public static StringAtom @m28554;

		public static StringAtom @z135521;

		public static StringAtom @m57108;

		public static StringAtom @m2014;

		public static StringAtom @z171329;

		public static StringAtom @m10348;

		public static StringAtom @m70498;

		public static StringAtom @m59788;

		public static StringAtom @z16077;

		public static StringAtom @z130133;

		public static StringAtom @m88;

		public static StringAtom @m7866;

		public static StringAtom @z160133;

		public static StringAtom @m4764;

		public static StringAtom @m1070;

		public static StringAtom @z131155;

		public static StringAtom @m72836;

		public static StringAtom @m66550;

		public static StringAtom @m64224;

		public static StringAtom @z12521;

		public static StringAtom @m7582;

		public static StringAtom @z114457;

		public static StringAtom @m63730;

		public static StringAtom @z146595;

		public static StringAtom @z116415;

		public static StringAtom @z121369;

		public static StringAtom @z142733;

		public static StringAtom @z159645;

		public static StringAtom @z170679;

		public static StringAtom @m63786;

		public static StringAtom @m31680;

		public static StringAtom @z171287;

		public static StringAtom @m20732;

		public static StringAtom @z166667;

		public static StringAtom @z116175;

		public static StringAtom @z143657;

		public static StringAtom @z116435;

		public static StringAtom @m37648;

		public static StringAtom @m31134;

		public static StringAtom @m46226;

		public static StringAtom @z15643;

		public static StringAtom @z133607;

		public static StringAtom @m11890;

		public static StringAtom @m41264;

		public static StringAtom @m30356;

		public static StringAtom @m60880;

		public static StringAtom @m30442;

		public static StringAtom @m48394;

		public static StringAtom @m31354;

		public static StringAtom @m2478;

		public static StringAtom @z112309;

		public static StringAtom @m67786;

		public static StringAtom @z161253;

		public static StringAtom @m67352;

		public static StringAtom @m6442;

		public static StringAtom @m37734;

		public static StringAtom @z145853;

		public static StringAtom @z134263;

		public static StringAtom @m18788;

		public static StringAtom @z14831;

		public static StringAtom @z133617;

		public static StringAtom @m73200;

		public static StringAtom @z136867;

		public static StringAtom @z160841;

		public static StringAtom @z16291;

		public static StringAtom @m19490;

		public static StringAtom @z159449;

		public static StringAtom @z172365;

		public static StringAtom @z123125;

		public static StringAtom @z16495;

		public static StringAtom @z141983;

		public static StringAtom @m20676;

		public static StringAtom @m7882;

		public static StringAtom @m27520;

		public static StringAtom @z138149;

		public static StringAtom @z193;

		public static StringAtom @m21896;

		public static StringAtom @m37430;

		public static StringAtom @z146773;

		public static StringAtom @m67726;

		public static StringAtom @m59036;

		public static StringAtom @m6012;

		public static StringAtom @m31830;

		public static StringAtom @z149685;

		public static StringAtom @m30244;

		public static StringAtom @m6798;

		public static StringAtom @m20772;

		public static StringAtom @m70526;

		public static StringAtom @z116385;

		public static StringAtom @m71416;

		public static StringAtom @z19585;

		public static StringAtom @m29254;

		public static StringAtom @m43330;

		public static StringAtom @z16829;

		public static StringAtom @z159395;

		public static StringAtom @z12823;

		public static StringAtom @z12503;

		public static StringAtom @m33238;

		public static StringAtom @z125945;

		public static StringAtom @m43058;

		public static StringAtom @m9680;

		public static StringAtom @z171343;

		public static StringAtom @m10644;

		public static StringAtom @z11457;

		public static StringAtom @m40974;

		public static StringAtom @z121829;

		public static StringAtom @m22978;

		public static StringAtom @m68194;

		public static StringAtom @z118353;

		public static StringAtom @z161903;

		public static StringAtom @m42724;

		public static StringAtom @m21332;

		public static StringAtom @z170461;

		public static StringAtom @z129073;

		public static StringAtom @m71146;

		public static StringAtom @z158215;

		public static StringAtom @m26768;

		public static StringAtom @z141231;

		public static StringAtom @m47802;

		public static StringAtom @z164881;

		public static StringAtom @z15681;

		public static IntegerAtom @m9870;

		public static StringAtom @m11818;

		public static StringAtom @m8356;

		public static StringAtom @z159647;

		public static StringAtom @m5020;

		public static StringAtom @z11843;

		public static StringAtom @z112101;

		public static StringAtom @m2368;

		public static StringAtom @z149579;

		public static StringAtom @z114889;

		public static StringAtom @z11805;

		public static StringAtom @m58426;

		public static StringAtom @m39778;

		public static StringAtom @z11687;

		public static StringAtom @z166539;

		public static StringAtom @m33686;

		public static StringAtom @m10174;

		public static StringAtom @z111857;

		public static StringAtom @z12919;

		public static StringAtom @z146445;

		public static StringAtom @z14901;

		public static StringAtom @m5860;

		public static StringAtom @z143655;

		public static StringAtom @z120675;

		public static StringAtom @m64044;

		public static StringAtom @z112469;

		public static StringAtom @z143107;

		public static StringAtom @z156965;

		public static StringAtom @m10208;

		public static StringAtom @m59586;

		public static StringAtom @z141473;

		public static StringAtom @m38432;

		public static StringAtom @m57608;

		public static StringAtom @m6934;

		public static StringAtom @m33992;

		public static StringAtom @m11486;

		public static StringAtom @z136053;

		public static StringAtom @z143779;

		public static StringAtom @m17064;

		public static StringAtom @m12618;

		public static StringAtom @m61200;

		public static StringAtom @m35780;

		public static StringAtom @m37250;

		public static StringAtom @z115559;

		public static StringAtom @z171881;

		public static StringAtom @m70438;

		public static StringAtom @z133591;

		public static StringAtom @m17264;

		public static StringAtom @z112605;

		public static StringAtom @m19476;

		public static StringAtom @z170479;

		public static StringAtom @z161597;

		public static StringAtom @z156037;

		public static StringAtom @m23938;

		public static StringAtom @z118713;

		public static StringAtom @m72012;

		public static StringAtom @z11397;

		public static StringAtom @z160531;

		public static StringAtom @m42190;

		public static StringAtom @m1414;

		public static StringAtom @m1346;

		public static StringAtom @z158459;

		public static StringAtom @m6242;

		public static StringAtom @m6858;

		public static StringAtom @z130383;

		public static StringAtom @z127971;

		public static StringAtom @z143563;

		public static StringAtom @m4728;

		public static StringAtom @m22640;

		public static StringAtom @m69068;

		public static StringAtom @z156169;

		public static StringAtom @z171469;

		public static StringAtom @m642;

		public static StringAtom @z135411;

		public static StringAtom @m34492;

		public static StringAtom @m71470;

		public static StringAtom @z143195;

		public static StringAtom @z16535;

		public static StringAtom @m12744;

		public static StringAtom @z14671;

		public static StringAtom @z157907;

		public static StringAtom @m67576;

		public static StringAtom @z111983;

		public static StringAtom @z137579;

		public static StringAtom @z142867;

		public static StringAtom @m13296;

		public static StringAtom @z143125;

		public static StringAtom @m42834;

		public static StringAtom @z16683;

		public static StringAtom @m69874;

		public static StringAtom @z15705;

		public static StringAtom @z147901;

		public static StringAtom @z158193;

		public static StringAtom @z110921;

		public static StringAtom @m34334;

		public static StringAtom @z110223;

		public static StringAtom @z134877;

		public static StringAtom @z14661;

		public static StringAtom @z143637;

		public static StringAtom @m5706;

		public static StringAtom @m6686;

		public static StringAtom @z14841;

		public static StringAtom @m45880;

		public static StringAtom @m7540;

		public static StringAtom @z130305;

		public static StringAtom @m31706;

		public static StringAtom @z143465;

		public static StringAtom @z170455;

		public static StringAtom @z160775;

		public static StringAtom @m7566;

		public static StringAtom @z110311;

		public static StringAtom @z121793;

		public static StringAtom @m67986;

		public static StringAtom @z132037;

		public static StringAtom @z112275;

		public static StringAtom @m66860;

		public static StringAtom @m56922;

		public static StringAtom @z171611;

		public static StringAtom @z132129;

		public static StringAtom @m64726;

		public static StringAtom @m29664;

		public static StringAtom @z14139;

		public static StringAtom @z1193;

		public static StringAtom @z170293;

		public static StringAtom @m67996;

		public static StringAtom @z141349;

		public static StringAtom @z19385;

		public static StringAtom @m30036;

		public static StringAtom @m58400;

		public static StringAtom @z130143;

		public static StringAtom @z14799;

		public static StringAtom @m8234;

		public static StringAtom @z15325;

		public static StringAtom @m10264;

		public static StringAtom @m42866;

		public static StringAtom @z16631;

		public static StringAtom @z131347;

		public static StringAtom @m9928;

		public static StringAtom @z116743;

		public static StringAtom @z130441;

		public static StringAtom @m48602;

		public static StringAtom @m27308;

		public static StringAtom @z171563;

		public static StringAtom @z130113;

		public static StringAtom @m59226;

		public static StringAtom @m15852;

		public static StringAtom @m33002;

		public static StringAtom @m15872;

		public static StringAtom @z146471;

		public static StringAtom @z112103;

		public static StringAtom @m57228;

		public static StringAtom @m29090;

		public static StringAtom @m73128;

		public static StringAtom @m6090;

		public static StringAtom @m32196;

		public static StringAtom @z130193;

		public static StringAtom @m4140;

		public static StringAtom @m48300;

		public static StringAtom @z14631;

		public static StringAtom @m42878;

		public static StringAtom @m134;

		public static StringAtom @z171733;

		public static StringAtom @m220;

		public static StringAtom @m22676;

		public static StringAtom @m66538;

		public static StringAtom @m31608;

		public static StringAtom @m72594;

		public static StringAtom @m59240;

		public static StringAtom @z133199;

		public static StringAtom @m73470;

		public static StringAtom @z166285;

		public static StringAtom @z133941;

		public static StringAtom @z143377;

		public static StringAtom @m22642;

		public static StringAtom @m59606;

		public static StringAtom @z165097;

		public static StringAtom @z137185;

		public static StringAtom @m2502;

		public static StringAtom @m65960;

		public static StringAtom @m70724;

		public static StringAtom @m11982;

		public static StringAtom @z110711;

		public static StringAtom @z127927;

		public static StringAtom @z158567;

		public static StringAtom @z115637;

		public static StringAtom @z114513;

		public static StringAtom @m43076;

		public static StringAtom @z130743;

		public static StringAtom @z111353;

		public static StringAtom @m47878;

		public static StringAtom @z134537;

		public static StringAtom @z18299;

		public static StringAtom @m66844;

		public static StringAtom @z14899;

		public static StringAtom @m20492;

		public static StringAtom @z159021;

		public static StringAtom @m36502;

		public static StringAtom @z15939;

		public static StringAtom @m32188;

		public static StringAtom @m67706;

		public static StringAtom @m23026;

		public static StringAtom @m57846;

		public static StringAtom @m42700;

		public static StringAtom @z148555;

		public static StringAtom @z123017;

		public static StringAtom @z14829;

		public static StringAtom @z113725;

		public static StringAtom @z158545;

		public static StringAtom @m45952;

		public static StringAtom @m27400;

		public static StringAtom @z142777;

		public static StringAtom @m37720;

		public static StringAtom @m67946;

		public static StringAtom @z126673;

		public static StringAtom @z134317;

		public static StringAtom @m70580;

		public static StringAtom @z14421;

		public static StringAtom @m12308;

		public static StringAtom @z170083;

		public static StringAtom @z158667;

		public static StringAtom @m56964;

		public static StringAtom @z149565;

		public static StringAtom @z133169;

		public static StringAtom @z132633;

		public static StringAtom @m68006;

		public static StringAtom @m6586;

		public static StringAtom @m27144;

		public static StringAtom @z112607;

		public static StringAtom @m17194;

		public static StringAtom @m17204;

		public static StringAtom @m31638;

		public static StringAtom @m10522;

		public static StringAtom @m63522;

		public static StringAtom @z171333;

		public static StringAtom @z165045;

		public static StringAtom @m65160;

		public static StringAtom @z162213;

		public static StringAtom @z158183;

		public static StringAtom @m1692;

		public static StringAtom @m17224;

		public static StringAtom @z114475;

		public static StringAtom @m2642;

		public static StringAtom @z147633;

		public static StringAtom @m17614;

		public static StringAtom @m13714;

		public static StringAtom @m64384;

		public static StringAtom @m42844;

		public static StringAtom @m7114;

		public static StringAtom @m4762;

		public static StringAtom @m65988;

		public static StringAtom @z121043;

		public static StringAtom @m32074;

		public static StringAtom @z160295;

		public static StringAtom @z12757;

		public static StringAtom @z146559;

		public static StringAtom @z142747;

		public static StringAtom @z16159;

		public static StringAtom @m240;

		public static StringAtom @m31982;

		public static StringAtom @m56102;

		public static StringAtom @m65870;

		public static StringAtom @z11475;

		public static StringAtom @m56366;

		public static StringAtom @m46102;

		public static StringAtom @m70174;

		public static StringAtom @z143363;

		public static StringAtom @m39232;

		public static StringAtom @z137521;

		public static StringAtom @m892;

		public static StringAtom @z122675;

		public static StringAtom @z146279;

		public static StringAtom @m8428;

		/// <summary>
		/// This is the last field in the list. Each one is public and static, so adding or removing
		/// a field changes the class's public surface and can break compiled code that refers to a
		/// removed name.
		/// </summary>
		public static StringAtom @z161609;
	}
}
