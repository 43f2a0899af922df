/*
 * Declares a flat table of public static slots on xxxxx that hold s-expression atoms from the
 * runtime parser's atom namespace: mostly StringAtom, with four IntegerAtom slots among them. The
 * declarations have no initializers, so each slot holds null until some code assigns it, and
 * anything that reads a slot before that assignment gets null. Each slot is static, so it holds
 * one value shared by every caller in the process. Because the fields are public and not readonly,
 * any code can read a slot or replace its atom at any time. With no initializers, the order of the
 * declarations has no effect at run time, so they can be reordered without changing behaviour.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq
{
	
	public partial class xxxxx
	{

		/// <summary>
		/// First of the four IntegerAtom slots; the others are m18766, z118767 and m18768. The
		/// compiler rejects storing a StringAtom here, and code that reads it gets an IntegerAtom,
		/// or null before it is set.
		/// </summary>
		public static IntegerAtom z111295;

		/// <summary>
		/// From here on, every slot is a StringAtom except the three other IntegerAtom slots.
		/// Renaming or removing any of these public fields breaks, at compile time, every reference
		/// written as xxxxx.name.
		/// </summary>
		public static StringAtom z124059;

		public static StringAtom z111529;

		public static StringAtom m14956;

		public static StringAtom m16108;

		public static StringAtom z17929;

		/// <summary>
		/// IntegerAtom slot, typed like z111295 rather than like its StringAtom neighbours, and
		/// null until assigned.
		/// </summary>
		public static IntegerAtom m18766;

		public static StringAtom m4388;

		public static StringAtom z110305;

		public static StringAtom z118601;

		public static StringAtom m13674;

		public static StringAtom m10240;

		/// <summary>
		/// IntegerAtom slot; it follows the same typing and null-until-set rule as the other
		/// integer slots.
		/// </summary>
		public static IntegerAtom z118767;

		public static StringAtom m8946;

		public static StringAtom z19875;

		public static StringAtom z119833;

		public static StringAtom m944;

		public static StringAtom z12737;

		public static StringAtom z113019;

		public static StringAtom z113651;

		public static StringAtom m11360;

		public static StringAtom z14727;

		/// <summary>
		/// Last IntegerAtom slot in the declaration list; every slot after it is a StringAtom.
		/// </summary>
		public static IntegerAtom m18768;

		public static StringAtom z122569;

		public static StringAtom z123669;

		public static StringAtom m734;

		public static StringAtom z13049;

		public static StringAtom z122409;

		public static StringAtom z118927;

		public static StringAtom m924;

		public static StringAtom m11516;

		public static StringAtom m16070;

		public static StringAtom z110409;

		public static StringAtom z11625;

		public static StringAtom z123319;

		public static StringAtom z16665;

		public static StringAtom z113803;

		public static StringAtom m18466;

		public static StringAtom m6350;

		public static StringAtom m13896;

		public static StringAtom m5178;

		public static StringAtom m13318;

		public static StringAtom z14753;

		public static StringAtom m21348;

		public static StringAtom z111477;

		public static StringAtom z18561;

		public static StringAtom m21338;

		public static StringAtom m20206;

		public static StringAtom m1824;

		public static StringAtom z116649;

		public static StringAtom z121883;

		public static StringAtom z121833;

		public static StringAtom z19747;

		public static StringAtom m10678;

		public static StringAtom z111969;

		public static StringAtom m1084;

		public static StringAtom z118937;

		public static StringAtom z116983;

		public static StringAtom z13631;

		public static StringAtom z117031;

		public static StringAtom m13278;

		public static StringAtom z19797;

		public static StringAtom m14526;

		public static StringAtom m22280;

		public static StringAtom m514;

		public static StringAtom z123029;

		public static StringAtom z13641;

		public static StringAtom z110951;

		public static StringAtom m2970;

		public static StringAtom m2416;

		public static StringAtom z18139;

		public static StringAtom z122519;

		public static StringAtom m16906;

		public static StringAtom z121767;

		public static StringAtom m18956;

		public static StringAtom z119137;

		public static StringAtom m544;

		public static StringAtom z112461;

		public static StringAtom z112125;

		public static StringAtom m5004;

		public static StringAtom z16949;

		public static StringAtom m2594;

		public static StringAtom m19236;

		public static StringAtom m12448;

		public static StringAtom m20696;

		public static StringAtom m7956;

		public static StringAtom z114899;

		public static StringAtom z122679;

		public static StringAtom z111813;

		public static StringAtom m3096;

		public static StringAtom z119395;

		public static StringAtom m20468;

		public static StringAtom z113189;

		public static StringAtom z124129;

		public static StringAtom m6058;

		public static StringAtom m6418;

		public static StringAtom m14546;

		public static StringAtom z16989;

		public static StringAtom z123639;

		public static StringAtom z13847;

		public static StringAtom z17795;

		public static StringAtom m11748;

		public static StringAtom m12970;

		public static StringAtom z121387;

		public static StringAtom m15804;

		public static StringAtom m4534;

		public static StringAtom m16552;

		public static StringAtom m4740;

		public static StringAtom z111291;

		public static StringAtom z123309;

		public static StringAtom m16256;

		public static StringAtom z16959;

		public static StringAtom z19101;

		public static StringAtom m4182;

		public static StringAtom z122889;

		public static StringAtom m15814;

		public static StringAtom z123479;

		public static StringAtom m11290;

		public static StringAtom z19257;

		public static StringAtom m9708;

		public static StringAtom m7286;

		public static StringAtom m2246;

		public static StringAtom z11645;

		public static StringAtom z121553;

		public static StringAtom z11665;

		public static StringAtom m2864;

		public static StringAtom m6496;

		public static StringAtom m2436;

		public static StringAtom z11705;

		public static StringAtom m9114;

		public static StringAtom z11273;

		public static StringAtom z11715;

		public static StringAtom z19295;

		public static StringAtom z15159;

		public static StringAtom m2406;

		public static StringAtom m2834;

		public static StringAtom z12069;

		public static StringAtom z117749;

		public static StringAtom m6398;

		public static StringAtom z115583;

		public static StringAtom m2824;

		public static StringAtom m21666;

		public static StringAtom z122123;

		public static StringAtom z17029;

		public static StringAtom z118641;

		public static StringAtom m19594;

		public static StringAtom m11878;

		public static StringAtom m11412;

		public static StringAtom m7782;

		public static StringAtom m2466;

		public static StringAtom m19196;

		public static StringAtom z19059;

		public static StringAtom m824;

		public static StringAtom m834;

		public static StringAtom z123449;

		public static StringAtom m6486;

		public static StringAtom z114919;

		public static StringAtom m8792;

		public static StringAtom m5714;

		public static StringAtom m5234;

		public static StringAtom z123969;

		public static StringAtom z120639;

		public static StringAtom z121173;

		public static StringAtom z1173;

		public static StringAtom z15519;

		public static StringAtom m2574;

		public static StringAtom m2356;

		public static StringAtom z123099;

		public static StringAtom m7756;

		public static StringAtom z19021;

		public static StringAtom m15902;

		public static StringAtom z14955;

		public static StringAtom m17808;

		public static StringAtom m18368;

		public static StringAtom m20088;

		public static StringAtom m8652;

		public static StringAtom z111787;

		public static StringAtom z114415;

		public static StringAtom z1495;

		public static StringAtom m19898;

		public static StringAtom z113579;

		public static StringAtom m7188;

		public static StringAtom m1094;

		public static StringAtom m1104;

		public static StringAtom z116837;

		public static StringAtom z118417;

		public static StringAtom z12653;

		public static StringAtom z117403;

		public static StringAtom z121407;

		public static StringAtom z112921;

		public static StringAtom z116877;

		public static StringAtom z122509;

		public static StringAtom z123889;

		public static StringAtom m1134;

		public static StringAtom m14450;

		public static StringAtom m5188;

		public static StringAtom m20534;

		public static StringAtom z118687;

		public static StringAtom z121063;

		public static StringAtom m704;

		public static StringAtom m3906;

		public static StringAtom z119157;

		public static StringAtom z120949;

		public static StringAtom z18301;

		public static StringAtom z11655;

		public static StringAtom z115883;

		public static StringAtom z110617;

		public static StringAtom z11695;

		public static StringAtom m5704;

		public static StringAtom m12008;

		public static StringAtom z123289;

		public static StringAtom m16748;

		public static StringAtom z122769;

		public static StringAtom m8600;

		public static StringAtom m2178;

		public static StringAtom m10058;

		public static StringAtom z123869;

		public static StringAtom z1133;

		public static StringAtom z116163;

		public static StringAtom z118723;

		public static StringAtom m554;

		public static StringAtom m9994;

		public static StringAtom m974;

		public static StringAtom m5350;

		public static StringAtom m614;

		public static StringAtom z111185;

		public static StringAtom m10964;

		public static StringAtom z115241;

		public static StringAtom z122319;

		public static StringAtom z1455;

		public static StringAtom m1408;

		public static StringAtom m19442;

		public static StringAtom z112865;

		public static StringAtom m13764;

		public static StringAtom z115117;

		public static StringAtom z117937;

		public static StringAtom z117947;

		public static StringAtom z124179;

		public static StringAtom z117867;

		public static StringAtom z117857;

		public static StringAtom z110565;

		public static StringAtom m6302;

		public static StringAtom m9784;

		public static StringAtom z118663;

		public static StringAtom m2396;

		public static StringAtom m17838;

		public static StringAtom z18665;

		public static StringAtom z112823;

		public static StringAtom m12086;

		public static StringAtom z123169;

		public static StringAtom m3946;

		public static StringAtom z16009;

		public static StringAtom m17188;

		public static StringAtom z110539;

		public static StringAtom z18049;

		public static StringAtom z123729;

		public static StringAtom z121133;

		public static StringAtom m9630;

		public static StringAtom z121947;

		public static StringAtom m1114;

		public static StringAtom m3896;

		public static StringAtom z122669;

		public static StringAtom m9514;

		public static StringAtom z122709;

		public static StringAtom m14258;

		public static StringAtom z123679;

		public static StringAtom z115069;

		public static StringAtom z113601;

		public static StringAtom m11016;

		public static StringAtom z111917;

		public static StringAtom m22086;

		public static StringAtom z13397;

		public static StringAtom m6784;

		public static StringAtom m894;

		public static StringAtom m884;

		public static StringAtom z118711;

		public static StringAtom m16466;

		public static StringAtom z110691;

		public static StringAtom z122589;

		public static StringAtom z115059;

		public static StringAtom z110513;

		public static StringAtom z119167;

		public static StringAtom m11094;

		public static StringAtom z116089;

		public static StringAtom z122829;

		public static StringAtom z12633;

		public static StringAtom m10318;

		public static StringAtom m16600;

		public static StringAtom z112539;

		public static StringAtom m19384;

		public static StringAtom z116963;

		public static StringAtom m6506;

		public static StringAtom m14576;

		public static StringAtom z18805;

		public static StringAtom m16514;

		public static StringAtom z112099;

		public static StringAtom z123999;

		public static StringAtom z114751;

		public static StringAtom m3358;

		public static StringAtom z124099;

		public static StringAtom m21870;

		public static StringAtom m10860;

		public static StringAtom m2486;

		public static StringAtom z17019;

		public static StringAtom z118061;

		public static StringAtom z114437;

		public static StringAtom m13446;

		public static StringAtom m21044;

		public static StringAtom m13338;

		public static StringAtom z19033;

		public static StringAtom m1044;

		public static StringAtom z13837;

		public static StringAtom z17119;

		public static StringAtom z18171;

		public static StringAtom m14616;

		public static StringAtom z116887;

		public static StringAtom m12060;

		public static StringAtom z110279;

		public static StringAtom z15091;

		public static StringAtom m12500;

		public static StringAtom m21716;

		public static StringAtom m20506;

		public static StringAtom m4464;

		public static StringAtom z117003;

		public static StringAtom m16620;

		public static StringAtom z120765;

		public static StringAtom z110639;

		public static StringAtom z123529;

		public static StringAtom m8036;

		public static StringAtom m10396;

		public static StringAtom z17769;

		public static StringAtom m1124;

		public static StringAtom m6388;

		public static StringAtom z193;

		public static StringAtom z19449;

		public static StringAtom z113199;

		public static StringAtom m20346;

		public static StringAtom m16386;

		public static StringAtom z123789;

		public static StringAtom z13669;

		public static StringAtom z19307;

		public static StringAtom m2108;

		public static StringAtom z122949;

		public static StringAtom m15098;

		public static StringAtom m16542;

		public static StringAtom m12736;

		public static StringAtom z119277;

		public static StringAtom z111293;

		public static StringAtom z110665;

		public static StringAtom z119735;

		public static StringAtom m1486;

		public static StringAtom m16476;

		public static StringAtom m16446;

		public static StringAtom m16456;

		public static StringAtom z116817;

		public static StringAtom m7364;

		public static StringAtom m10604;

		public static StringAtom m15270;

		public static StringAtom z13537;

		public static StringAtom z116659;

		public static StringAtom z13767;

		public static StringAtom z11351;

		public static StringAtom m13822;

		public static StringAtom z123469;

		public static StringAtom z115537;

		public static StringAtom z113407;

		public static StringAtom z17457;

		public static StringAtom z11263;

		public static StringAtom z121997;

		public static StringAtom z117977;

		public static StringAtom z16939;

		public static StringAtom z112513;

		public static StringAtom z13817;

		public static StringAtom z123949;

		public static StringAtom m13476;

		public static StringAtom m13466;

		public static StringAtom z111289;

		public static StringAtom m2854;

		public static StringAtom z12059;

		public static StringAtom z119107;

		public static StringAtom m13664;

		public static StringAtom m16738;

		public static StringAtom m2376;

		public static StringAtom m11696;

		public static StringAtom z133;

		public static StringAtom m19470;

		public static StringAtom z123249;

		public static StringAtom z118129;

		public static StringAtom z13437;

		public static StringAtom m12684;

		public static StringAtom m8908;

		public static StringAtom z123709;

		public static StringAtom z17639;

		public static StringAtom m21476;

		public static StringAtom m1064;

		public static StringAtom m6438;

		public static StringAtom z16117;

		public static StringAtom m22210;

		public static StringAtom m6840;

		public static StringAtom m4022;

		public static StringAtom m714;

		public static StringAtom z1445;

		public static StringAtom m9192;

		public static StringAtom z1203;

		public static StringAtom m5014;

		public static StringAtom z112383;

		public static StringAtom m15174;

		public static StringAtom z123349;

		public static StringAtom z112487;

		public static StringAtom z123229;

		public static StringAtom z122339;

		public static StringAtom z15217;

		public static StringAtom m3348;

		public static StringAtom m664;

		public static StringAtom z114711;

		public static StringAtom m1024;

		public static StringAtom z122369;

		public static StringAtom z111263;

		public static StringAtom m634;

		public static StringAtom m8314;

		public static StringAtom m16396;

		public static StringAtom z17519;

		public static StringAtom m6534;

		public static StringAtom m4248;

		public static StringAtom m3456;

		public static StringAtom m9656;

		public static StringAtom m4512;

		public static StringAtom z110795;

		public static StringAtom z19475;

		public static StringAtom m18388;

		public static StringAtom z121729;

		public static StringAtom z122419;

		public static StringAtom z13205;

		public static StringAtom m6408;

		public static StringAtom m14586;

		public static StringAtom z115863;

		public static StringAtom m13248;

		public static StringAtom m19794;

		public static StringAtom m21268;

		public static StringAtom z16879;

		public static StringAtom z111659;

		public static StringAtom m12852;

		public static StringAtom z11283;

		public static StringAtom z18483;

		public static StringAtom m1940;

		public static StringAtom m15222;

		public static StringAtom m2256;

		public static StringAtom z118119;

		public static StringAtom z113129;

		public static StringAtom m5944;

		public static StringAtom m4012;

		public static StringAtom z18087;

		public static StringAtom z110201;

		public static StringAtom z122749;

		public static StringAtom z112305;

		public static StringAtom z122349;

		public static StringAtom z11675;

		public static StringAtom m13696;

		public static StringAtom z111081;

		public static StringAtom m10834;

		public static StringAtom z111761;

		public static StringAtom z112749;

		public static StringAtom z12089;

		public static StringAtom z122549;

		public static StringAtom z112357;

		public static StringAtom z15381;

		public static StringAtom m7306;

		public static StringAtom z16137;

		public static StringAtom m9914;

		public static StringAtom m9072;

		public static StringAtom z112279;

		public static StringAtom m20572;

		public static StringAtom m1224;

		public static StringAtom m5666;

		public static StringAtom z112151;

		public static StringAtom z113139;

		public static StringAtom z123769;

		public static StringAtom z18275;

		public static StringAtom m3086;

		public static StringAtom z114889;

		public static StringAtom m9772;

		public static StringAtom m724;

		public static StringAtom z123199;

		public static StringAtom m11334;

		public static StringAtom m16406;

		public static StringAtom z112697;

		public static StringAtom z124189;

		public static StringAtom m1864;

		public static StringAtom z17391;

		public static StringAtom z118699;

		public static StringAtom m5024;

		public static StringAtom z18985;

		public static StringAtom z14625;

		public static StringAtom m10422;

		public static StringAtom m11224;

		public static StringAtom z117149;

		public static StringAtom m2932;

		public static StringAtom m11620;

		public static StringAtom m4348;

		public static StringAtom m3368;

		public static StringAtom m9810;

		public static StringAtom z14585;

		public static StringAtom z119127;

		public static StringAtom m654;

		public static StringAtom m9166;

		public static StringAtom m1456;

		public static StringAtom m1446;

		public static StringAtom z111503;

		public static StringAtom z117315;

		public static StringAtom m11438;

		public static StringAtom z114701;

		public static StringAtom m7198;

		public static StringAtom m584;

		public static StringAtom z123879;

		public static StringAtom z122929;

		public static StringAtom m8844;

		public static StringAtom z117681;

		public static StringAtom z19269;

		public static StringAtom m5626;

		public static StringAtom z124009;

		public static StringAtom m20118;

		public static StringAtom z111891;

		public static StringAtom z122619;

		public static StringAtom z123209;

		public static StringAtom z123619;

		public static StringAtom z16969;

		public static StringAtom m11198;

		public static StringAtom z17099;

		public static StringAtom z15793;

		public static StringAtom z143;

		public static StringAtom z13757;

		public static StringAtom m604;

		public static StringAtom m594;

		public static StringAtom z119317;

		public static StringAtom m574;

		public static StringAtom m564;

		public static StringAtom m18750;

		public static StringAtom z14873;

		public static StringAtom m1990;

		public static StringAtom m10526;

		public static StringAtom z16205;

		public static StringAtom z117305;

		public static StringAtom m534;

		public static StringAtom m1154;

		public static StringAtom z112723;

		public static StringAtom m9372;

		public static StringAtom z122073;

		public static StringAtom m7418;

		public static StringAtom m8158;

		public static StringAtom m7652;

		public static StringAtom z122719;

		public static StringAtom m864;

		public static StringAtom m9734;

		public static StringAtom m3926;

		public static StringAtom z18729;

		public static StringAtom m10782;

		public static StringAtom z17507;

		public static StringAtom z114791;

		public static StringAtom m4994;

		public static StringAtom z15463;

		public static StringAtom z16235;

		public static StringAtom z115193;

		public static StringAtom m5120;

		public static StringAtom z119775;

		public static StringAtom m4300;

		public static StringAtom z12903;

		public static StringAtom z112435;

		public static StringAtom z13547;

		public static StringAtom z122489;

		public static StringAtom m21566;

		public static StringAtom z110435;

		public static StringAtom z16283;

		public static StringAtom z14847;

		public static StringAtom z112875;

		public static StringAtom z118271;

		public static StringAtom m5408;

		public static StringAtom m19908;

		public static StringAtom m11120;

		public static StringAtom m13000;

		public static StringAtom m17788;

		public static StringAtom z123899;

		public static StringAtom z19085;

		public static StringAtom z15685;

		public static StringAtom m11068;

		public static StringAtom z111133;

		public static StringAtom z12785;

		public static StringAtom m9244;

		public static StringAtom z17743;

		public static StringAtom z121525;

		public static StringAtom m5330;

		public static StringAtom m5320;

		public static StringAtom z113555;

		public static StringAtom z12913;

		public static StringAtom z118675;

		public static StringAtom z119327;

		public static StringAtom z123569;

		public static StringAtom z123519;

		public static StringAtom z110743;

		public static StringAtom z123809;

		public static StringAtom m9462;

		public static StringAtom m4984;

		public static StringAtom z13225;

		public static StringAtom m12710;

		public static StringAtom m4886;

		public static StringAtom z17903;

		public static StringAtom z17555;

		public static StringAtom m20754;

		public static StringAtom z17821;

		public static StringAtom m15136;

		public static StringAtom z120875;

		public static StringAtom z117381;

		public static StringAtom z111029;

		public static StringAtom m13328;

		public static StringAtom m1466;

		public static StringAtom m20912;

		public static StringAtom m14120;

		public static StringAtom z163;

		public static StringAtom m12370;

		public static StringAtom z13569;

		public static StringAtom z14221;

		public static StringAtom z112645;

		public static StringAtom z122839;

		public static StringAtom m5724;

		public static StringAtom m20496;

		public static StringAtom z122639;

		public static StringAtom z119745;

		public static StringAtom z17587;

		public static StringAtom m13218;

		public static StringAtom z117353;

		public static StringAtom z121367;

		public static StringAtom z122799;

		public static StringAtom z12201;

		public static StringAtom z123859;

		public static StringAtom z19931;

		public static StringAtom z118281;

		public static StringAtom z122789;

		public static StringAtom z110123;

		public static StringAtom m7148;

		public static StringAtom m12990;

		public static StringAtom m18572;

		public static StringAtom z17405;

		public static StringAtom z119;

		public static StringAtom m4358;

		public static StringAtom m1576;

		public static StringAtom z124079;

		public static StringAtom m2000;

		public static StringAtom m814;

		public static StringAtom z114731;

		public static StringAtom z1223;

		public static StringAtom m7984;

		public static StringAtom m21780;

		public static StringAtom z111399;

		public static StringAtom z18223;

		public static StringAtom z123079;

		public static StringAtom z118261;

		public static StringAtom m2584;

		public static StringAtom z122293;

		public static StringAtom m2506;

		public static StringAtom m13754;

		public static StringAtom z116847;

		public static StringAtom m11250;

		public static StringAtom z14087;

		public static StringAtom m844;

		public static StringAtom z12681;

		public static StringAtom z122245;

		public static StringAtom m15308;

		public static StringAtom z122539;

		public static StringAtom z13491;

		public static StringAtom z19721;

		public static StringAtom m5764;

		public static StringAtom m5754;

		public static StringAtom m13614;

		public static StringAtom z122439;

		public static StringAtom z123399;

		public static StringAtom z11725;

		public static StringAtom z18249;

		public static StringAtom m13288;

		public static StringAtom z124149;

		public static StringAtom m1804;

		public static StringAtom z122729;

		public static StringAtom z116689;

		public static StringAtom m10188;

		public static StringAtom z120685;

		public static StringAtom m2426;

		public static StringAtom z17217;

		public static StringAtom z112409;

		public static StringAtom z121591;

		public static StringAtom z113179;

		public static StringAtom z116639;

		public static StringAtom z113149;

		public static StringAtom z17691;

		public static StringAtom m12552;

		public static StringAtom m7890;

		public static StringAtom z11303;

		public static StringAtom z15281;

		public static StringAtom z121845;

		public static StringAtom m934;

		public static StringAtom m4368;

		public static StringAtom m19678;

		public static StringAtom m9282;

		public static StringAtom z124049;

		public static StringAtom m4050;

		public static StringAtom z123219;

		public static StringAtom z19179;

		public static StringAtom z12775;

		public static StringAtom m3728;

		public static StringAtom z111003;

		public static StringAtom m2156;

		public static StringAtom m20374;

		public static StringAtom m4142;

		public static StringAtom z118651;

		public static StringAtom m12898;

		public static StringAtom m2010;

		public static StringAtom z111943;

		public static StringAtom z110331;

		public static StringAtom z123649;

		public static StringAtom m11852;

		public static StringAtom z112215;

		public static StringAtom z14281;

		public static StringAtom m4792;

		public static StringAtom m16486;

		public static StringAtom z16321;

		public static StringAtom z111107;

		public static StringAtom m1536;

		public static StringAtom m1566;

		public static StringAtom z12049;

		public static StringAtom z124089;

		public static StringAtom z117585;

		public static StringAtom z114821;

		public static StringAtom m7138;

		public static StringAtom m2554;

		public static StringAtom m2544;

		public static StringAtom z14615;

		public static StringAtom m21258;

		public static StringAtom m22136;

		public static StringAtom z121417;

		public static StringAtom z113159;

		public static StringAtom m4502;

		public static StringAtom z123259;

		public static StringAtom z122529;

		public static StringAtom z120449;

		public static StringAtom z121113;

		public static StringAtom m18582;

		public static StringAtom z122759;

		public static StringAtom m2990;

		public static StringAtom m21934;

		public static StringAtom z122689;

		public static StringAtom z120995;

		public static StringAtom m11042;

		public static StringAtom z118231;

		public static StringAtom m7168;

		public static StringAtom z117897;

		public static StringAtom z117907;

		public static StringAtom z123299;

		public static StringAtom m2296;

		public static StringAtom z119021;

		public static StringAtom m744;

		public static StringAtom m1014;

		public static StringAtom z114831;

		public static StringAtom z122389;

		public static StringAtom m5616;

		public static StringAtom z16929;

		public static StringAtom m19256;

		public static StringAtom z1465;

		public static StringAtom m12396;

		public static StringAtom z13709;

		public static StringAtom m19716;

		public static StringAtom z123239;

		public static StringAtom z122869;

		public static StringAtom z123779;

		public static StringAtom m1476;

		public static StringAtom m22060;

		public static StringAtom z19501;

		public static StringAtom m8100;

		public static StringAtom z17079;

		public static StringAtom z112591;

		public static StringAtom z11917;

		public static StringAtom m16004;

		public static StringAtom m13532;

		public static StringAtom m4414;

		public static StringAtom z117491;

		public static StringAtom m13238;

		public static StringAtom z15301;

		public static StringAtom z18857;

		public static StringAtom m1184;

		public static StringAtom m5110;

		public static StringAtom m2286;

		public static StringAtom z119993;

		public static StringAtom z120003;

		public static StringAtom z116699;

		public static StringAtom z13501;

		public static StringAtom z123599;

		public static StringAtom z11615;

		public static StringAtom z111839;

		public static StringAtom m9888;

		public static StringAtom m20138;

		public static StringAtom z110253;

		public static StringAtom m19060;

		public static StringAtom z12805;

		public static StringAtom m11292;

		public static StringAtom z123119;

		public static StringAtom z16889;

		public static StringAtom z116993;

		public static StringAtom m2386;

		public static StringAtom z113059;

		public static StringAtom z113049;

		public static StringAtom z113709;

		public static StringAtom z122699;

		public static StringAtom z121895;

		public static StringAtom m5370;

		public static StringAtom z123799;

		public static StringAtom m10912;

		public static StringAtom z19527;

		public static StringAtom m16610;

		public static StringAtom m6860;

		public static StringAtom m4474;

		public static StringAtom z110487;

		public static StringAtom m1526;

		public static StringAtom z16467;

		public static StringAtom m21212;

		public static StringAtom z17431;

		public static StringAtom m6068;

		public static StringAtom z113933;

		public static StringAtom m20196;

		public static StringAtom m4310;

		public static StringAtom z111373;

		public static StringAtom z1485;

		public static StringAtom m4860;

		public static StringAtom z14605;

		public static StringAtom z115251;

		public static StringAtom m5034;

		public static StringAtom z1103;

		public static StringAtom m16376;

		public static StringAtom z123819;

		public static StringAtom m8392;

		public static StringAtom z15539;

		public static StringAtom m12960;

		public static StringAtom z19009;

		public static StringAtom m17178;

		public static StringAtom z16127;

		public static StringAtom m9604;

		public static StringAtom m17520;

		public static StringAtom z123749;

		public static StringAtom m9956;

		public static StringAtom z122359;

		public static StringAtom z111237;

		public static StringAtom m12138;

		public static StringAtom z112671;

		public static StringAtom m17276;

		public static StringAtom z118241;

		public static StringAtom z113417;

		public static StringAtom m8210;

		public static StringAtom m8870;

		public static StringAtom z123069;

		public static StringAtom z114475;

		public static StringAtom z122579;

		public static StringAtom z17969;

		public static StringAtom m17198;

		public static StringAtom m11386;

		public static StringAtom m14402;

		public static StringAtom z16157;

		public static StringAtom m1204;

		public static StringAtom m1516;

		public static StringAtom m8236;

		public static StringAtom m8574;

		public static StringAtom z11903;

		public static StringAtom m10344;

		public static StringAtom z123989;

		public static StringAtom z120069;

		public static StringAtom z16079;

		public static StringAtom m12164;

		public static StringAtom z118757;

		public static StringAtom z124029;

		public static StringAtom z123689;

		public static StringAtom m15948;

		public static StringAtom m524;

		public static StringAtom z121921;

		public static StringAtom z121603;

		public static StringAtom m20040;

		public static StringAtom z118447;

		public static StringAtom z113521;

		public static StringAtom z17613;

		public static StringAtom m6812;

		public static StringAtom m19266;

		public static StringAtom z13195;

		public static StringAtom m14850;

		public static StringAtom z19553;

		public static StringAtom z116669;

		public static StringAtom m2844;

		public static StringAtom m19668;

		public static StringAtom z13777;

		public static StringAtom m19510;

		public static StringAtom m11684;

		public static StringAtom z115833;

		public static StringAtom z118733;

		public static StringAtom z15803;

		public static StringAtom z120629;

		public static StringAtom z124069;

		public static StringAtom z13965;

		public static StringAtom z16899;

		public static StringAtom m20706;

		public static StringAtom m18300;

		public static StringAtom m10214;

		public static StringAtom z173;

		public static StringAtom z117887;

		public static StringAtom z117877;

		public static StringAtom m4192;

		public static StringAtom m1814;

		public static StringAtom m12344;

		public static StringAtom z114721;

		public static StringAtom z115853;

		public static StringAtom m21972;

		public static StringAtom z123699;

		public static StringAtom m21024;

		public static StringAtom m1556;

		public static StringAtom m19918;

		public static StringAtom m17266;

		public static StringAtom m12228;

		public static StringAtom m3876;

		public static StringAtom m16320;

		public static StringAtom z123039;

		public static StringAtom m19888;

		public static StringAtom z16919;

		public static StringAtom m20562;

		public static StringAtom z122399;

		public static StringAtom z116787;

		public static StringAtom z119217;

		public static StringAtom z17089;

		public static StringAtom m21456;

		public static StringAtom m12112;

		public static StringAtom z123329;

		public static StringAtom z123139;

		public static StringAtom m5878;

		public static StringAtom z114801;

		public static StringAtom m10084;

		public static StringAtom z118427;

		public static StringAtom z121795;

		public static StringAtom m12422;

		public static StringAtom m7536;

		public static StringAtom m8418;

		public static StringAtom z121083;

		public static StringAtom z123369;

		public static StringAtom m1884;

		public static StringAtom z12191;

		public static StringAtom z113029;

		public static StringAtom m12240;

		public static StringAtom z122849;

		public static StringAtom m19296;

		public static StringAtom z13747;

		public static StringAtom m17228;

		public static StringAtom m9488;

		public static StringAtom m10704;

		public static StringAtom m18542;

		public static StringAtom z11253;

		public static StringAtom m8288;

		public static StringAtom m7296;

		public static StringAtom z123129;

		public static StringAtom m8470;

		public static StringAtom m11294;

		public static StringAtom z119755;

		public static StringAtom z123159;

		public static StringAtom z13215;

		public static StringAtom m4162;

		public static StringAtom z124139;

		public static StringAtom m15730;

		public static StringAtom z111347;

		public static StringAtom z122379;

		public static StringAtom m15372;

		public static StringAtom m11490;

		public static StringAtom m10370;

		public static StringAtom m3916;

		public static StringAtom z16225;

		public static StringAtom m11982;

		public static StringAtom z16909;

		public static StringAtom m8626;

		public static StringAtom m8074;

		public static StringAtom m854;

		public static StringAtom m10292;

		public static StringAtom z116807;

		public static StringAtom z123059;

		public static StringAtom z122959;

		public static StringAtom m12176;

		public static StringAtom z17237;

		public static StringAtom z118051;

		public static StringAtom z1183;

		public static StringAtom z17227;

		public static StringAtom m8444;

		public static StringAtom m1764;

		public static StringAtom z121163;

		public static StringAtom z15509;

		public static StringAtom z121093;

		public static StringAtom z114771;

		public static StringAtom z123279;

		public static StringAtom z124159;

		public static StringAtom m14514;

		public static StringAtom z13797;

		public static StringAtom z117739;

		public static StringAtom m14860;

		public static StringAtom m674;

		public static StringAtom m21960;

		public static StringAtom z122989;

		public static StringAtom m1074;

		public static StringAtom m3524;

		public static StringAtom z14897;

		public static StringAtom z110925;

		public static StringAtom z110071;

		public static StringAtom z118437;

		public static StringAtom z16019;

		public static StringAtom z118251;

		public static StringAtom m7476;

		public static StringAtom m16416;

		public static StringAtom z18197;

		public static StringAtom m8010;

		public static StringAtom z122099;

		public static StringAtom z124119;

		public static StringAtom m14462;

		public static StringAtom z114811;

		public static StringAtom m1980;

		public static StringAtom m1054;

		public static StringAtom m874;

		public static StringAtom m1034;

		public static StringAtom m7276;

		public static StringAtom z15271;

		public static StringAtom m18338;

		public static StringAtom z122449;

		public static StringAtom m4378;

		public static StringAtom m3126;

		public static StringAtom z123109;

		public static StringAtom z123659;

		public static StringAtom z121495;

		public static StringAtom m19070;

		public static StringAtom z110383;

		public static StringAtom m12202;

		public static StringAtom z11685;

		public static StringAtom z115289;

		public static StringAtom m3936;

		public static StringAtom m17828;

		public static StringAtom m17510;

		public static StringAtom z123839;

		public static StringAtom m904;

		public static StringAtom m2236;

		public static StringAtom z16369;

		public static StringAtom z116973;

		public static StringAtom z11635;

		public static StringAtom m6544;

		public static StringAtom z122559;

		public static StringAtom m1214;

		public static StringAtom m4974;

		public static StringAtom z119307;

		public static StringAtom m9436;

		public static StringAtom m20384;

		public static StringAtom z15831;

		public static StringAtom z111607;

		public static StringAtom m13784;

		public static StringAtom m21436;

		public static StringAtom z123979;

		public static StringAtom z122499;

		public static StringAtom m16366;

		public static StringAtom z113039;

		public static StringAtom m11276;

		public static StringAtom z19969;

		public static StringAtom m14488;

		public static StringAtom z122779;

		public static StringAtom m4044;

		public static StringAtom z121515;

		public static StringAtom z117565;

		public static StringAtom z13337;

		public static StringAtom m13378;

		public static StringAtom m14596;

		public static StringAtom m12940;

		public static StringAtom z123559;

		public static StringAtom m18398;

		public static StringAtom m2700;

		public static StringAtom z13407;

		public static StringAtom m7678;

		public static StringAtom m9398;

		public static StringAtom z123579;

		public static StringAtom z12029;

		public static StringAtom z153;

		public static StringAtom m13308;

		public static StringAtom z11605;

		public static StringAtom m10022;

		public static StringAtom z113841;

		public static StringAtom m19706;

		public static StringAtom z110847;

		public static StringAtom z121821;

		public static StringAtom z123429;

		public static StringAtom z110899;

		public static StringAtom m16718;

		public static StringAtom m9424;

		public static StringAtom z17049;

		public static StringAtom m15040;

		public static StringAtom m3478;

		public static StringAtom m2336;

		public static StringAtom z18379;

		public static StringAtom z18831;

		public static StringAtom z19231;

		public static StringAtom z118165;

		public static StringAtom z16215;

		public static StringAtom z117671;

		public static StringAtom z123189;

		public static StringAtom m10552;

		public static StringAtom m5198;

		public static StringAtom m17798;

		public static StringAtom z122459;

		public static StringAtom z122739;

		public static StringAtom z15129;

		public static StringAtom m784;

		public static StringAtom m8366;

		public static StringAtom z13787;

		public static StringAtom m9862;

		public static StringAtom z16107;

		public static StringAtom z121505;

		public static StringAtom m6850;

		public static StringAtom z13175;

		public static StringAtom z111159;

		public static StringAtom m10886;

		public static StringAtom z122979;

		public static StringAtom m4916;

		public static StringAtom m16060;

		public static StringAtom m15088;

		public static StringAtom z122149;

		public static StringAtom z18587;

		public static StringAtom m8126;

		public static StringAtom z123019;

		public static StringAtom m7600;

		public static StringAtom z118485;

		public static StringAtom z19617;

		public static StringAtom m794;

		public static StringAtom z13281;

		public static StringAtom z13235;

		public static StringAtom m9346;

		public static StringAtom z12951;

		public static StringAtom z117957;

		public static StringAtom z13009;

		public static StringAtom z117917;

		public static StringAtom z117927;

		public static StringAtom m16590;

		public static StringAtom z15473;

		public static StringAtom z19849;

		public static StringAtom m5044;

		public static StringAtom m20394;

		public static StringAtom z13039;

		public static StringAtom z123919;

		public static StringAtom z121153;

		public static StringAtom m1960;

		public static StringAtom z113089;

		public static StringAtom z113069;

		public static StringAtom z113079;

		public static StringAtom m8548;

		public static StringAtom z112813;

		public static StringAtom z111735;

		public static StringAtom m13298;

		public static StringAtom z117661;

		public static StringAtom z123849;

		public static StringAtom z1143;

		public static StringAtom z114879;

		public static StringAtom m1970;

		public static StringAtom m7378;

		public static StringAtom m19246;

		public static StringAtom m5734;

		public static StringAtom m17218;

		public static StringAtom m20272;

		public static StringAtom m1854;

		public static StringAtom z14261;

		public static StringAtom z114061;

		public static StringAtom z16573;

		public static StringAtom m17818;

		public static StringAtom z115985;

		public static StringAtom m14194;

		public static StringAtom m4202;

		public static StringAtom z122999;

		public static StringAtom m4818;

		public static StringAtom m1794;

		public static StringAtom z17109;

		public static StringAtom m1234;

		public static StringAtom m1322;

		public static StringAtom z110717;

		public static StringAtom m19432;

		public static StringAtom z123549;

		public static StringAtom z122969;

		public static StringAtom z1123;

		public static StringAtom m9930;

		public static StringAtom z119117;

		public static StringAtom m14556;

		public static StringAtom m18378;

		public static StringAtom m22188;

		public static StringAtom z16979;

		public static StringAtom m5986;

		public static StringAtom m8262;

		public static StringAtom z120829;

		public static StringAtom z110821;

		public static StringAtom z123829;

		public static StringAtom z121193;

		public static StringAtom m20716;

		public static StringAtom z110149;

		public static StringAtom m14268;

		public static StringAtom z118611;

		public static StringAtom m1496;

		public static StringAtom m17700;

		public static StringAtom m9540;

		public static StringAtom z19643;

		public static StringAtom z110873;

		public static StringAtom m8780;

		public static StringAtom m21808;

		public static StringAtom m11956;

		public static StringAtom m20726;

		public static StringAtom m19480;

		public static StringAtom z120059;

		public static StringAtom m15638;

		public static StringAtom z123929;

		public static StringAtom z14547;

		public static StringAtom m18328;

		public static StringAtom z121641;

		public static StringAtom z121703;

		public static StringAtom m10578;

		public static StringAtom z16563;

		public static StringAtom z114091;

		public static StringAtom z123339;

		public static StringAtom m11646;

		public static StringAtom z112565;

		public static StringAtom z117613;

		public static StringAtom m12632;

		public static StringAtom z19385;

		public static StringAtom m11594;

		public static StringAtom m7178;

		public static StringAtom m2226;

		public static StringAtom z13029;

		public static StringAtom m7808;

		public static StringAtom z118871;

		public static StringAtom m4152;

		public static StringAtom z15783;

		public static StringAtom m7158;

		public static StringAtom z13993;

		public static StringAtom m11672;

		public static StringAtom z19669;

		public static StringAtom m1774;

		public static StringAtom m21446;

		public static StringAtom m18202;

		public static StringAtom m17530;

		public static StringAtom z14235;

		public static StringAtom z121143;

		public static StringAtom m10990;

		public static StringAtom z122899;

		public static StringAtom z15429;

		public static StringAtom z114691;

		public static StringAtom m4032;

		public static StringAtom m774;

		public static StringAtom z12643;

		public static StringAtom m13508;

		public static StringAtom z117651;

		public static StringAtom z123939;

		public static StringAtom z117575;

		public static StringAtom z123539;

		public static StringAtom z15261;

		public static StringAtom m21578;

		public static StringAtom z17039;

		public static StringAtom m19186;

		public static StringAtom m19206;

		public static StringAtom z122429;

		public static StringAtom z114761;

		public static StringAtom m9320;

		public static StringAtom z18509;

		public static StringAtom m3106;

		public static StringAtom z115767;

		public static StringAtom m7860;

		public static StringAtom m12526;

		public static StringAtom z110227;

		public static StringAtom m17426;

		public static StringAtom m17208;

		public static StringAtom z16029;

		public static StringAtom m12292;

		public static StringAtom m246;

		public static StringAtom z123509;

		public static StringAtom m17632;

		public static StringAtom z12893;

		public static StringAtom z18997;

		public static StringAtom m1164;

		public static StringAtom m624;

		public static StringAtom z119557;

		public static StringAtom z123589;

		public static StringAtom z113427;

		public static StringAtom z123379;

		public static StringAtom z14945;

		public static StringAtom z19695;

		public static StringAtom m4444;

		public static StringAtom z18353;

		public static StringAtom m13456;

		public static StringAtom m8742;

		public static StringAtom m5868;

		public static StringAtom m20108;

		public static StringAtom z15655;

		public static StringAtom z17495;

		public static StringAtom z117967;

		public static StringAtom z119547;

		public static StringAtom m11464;

		public static StringAtom z118805;

		public static StringAtom m21908;

		public static StringAtom z14557;

		public static StringAtom z121123;

		public static StringAtom z120177;

		public static StringAtom m16200;

		public static StringAtom z18639;

		public static StringAtom m12980;

		public static StringAtom z17847;

		public static StringAtom m1834;

		public static StringAtom m10730;

		public static StringAtom z123359;

		public static StringAtom z113169;

		public static StringAtom z112619;

		public static StringAtom z111451;

		public static StringAtom m804;

		public static StringAtom m20582;

		public static StringAtom m11904;

		public static StringAtom m2366;

		public static StringAtom m12474;

		public static StringAtom z123629;

		public static StringAtom z110097;

		public static StringAtom z183;

		public static StringAtom z122479;

		public static StringAtom z15549;

		public static StringAtom z15587;

		public static StringAtom m5062;

		public static StringAtom m9682;

		public static StringAtom z12623;

		public static StringAtom z119031;

		public static StringAtom m1144;

		public static StringAtom m7704;

		public static StringAtom m10162;

		public static StringAtom z17665;

		public static StringAtom z15999;

		public static StringAtom z16147;

		public static StringAtom m18090;

		public static StringAtom z123459;

		public static StringAtom z17059;

		public static StringAtom m18100;

		public static StringAtom z15925;

		public static StringAtom z13699;

		public static StringAtom z13387;

		public static StringAtom m3582;

		public static StringAtom z12039;

		public static StringAtom m14024;

		public static StringAtom z122329;

		public static StringAtom z14935;

		public static StringAtom z122629;

		public static StringAtom m10938;

		public static StringAtom m4424;

		public static StringAtom m1174;

		public static StringAtom z123269;

		public static StringAtom m18348;

		public static StringAtom z118495;

		public static StringAtom z18895;

		public static StringAtom z110175;

		public static StringAtom z15139;

		public static StringAtom z123089;

		public static StringAtom m19928;

		public static StringAtom z117719;

		public static StringAtom z15529;

		public static StringAtom z13621;

		public static StringAtom z112073;

		public static StringAtom m4320;

		public static StringAtom m2476;

		public static StringAtom m10652;

		public static StringAtom m18984;

		public static StringAtom m9836;

		public static StringAtom z117325;

		public static StringAtom z13155;

		public static StringAtom z14595;

		public static StringAtom z19333;

		public static StringAtom m2326;

		public static StringAtom z122599;

		public static StringAtom z122649;

		public static StringAtom z12525;

		public static StringAtom m7444;

		public static StringAtom z124039;

		public static StringAtom z122859;

		public static StringAtom m19938;

		public static StringAtom m12780;

		public static StringAtom z123909;

		public static StringAtom m1744;

		public static StringAtom m10474;

		public static StringAtom z1213;

		public static StringAtom z13185;

		public static StringAtom z14271;

		public static StringAtom z119041;

		public static StringAtom m11308;

		public static StringAtom m16728;

		public static StringAtom m12766;

		public static StringAtom z13807;

		public static StringAtom z18327;

		public static StringAtom m10136;

		public static StringAtom z15291;

		public static StringAtom z122919;

		public static StringAtom m21014;

		public static StringAtom m13268;

		public static StringAtom z116867;

		public static StringAtom m8882;

		public static StringAtom z14675;

		public static StringAtom z118179;

		public static StringAtom m4714;

		public static StringAtom m15684;

		public static StringAtom z119725;

		public static StringAtom z111581;

		public static StringAtom z17247;

		public static StringAtom z16457;

		public static StringAtom z13679;

		public static StringAtom z111321;

		public static StringAtom m13624;

		public static StringAtom z119613;

		public static StringAtom m17552;

		public static StringAtom z18431;

		public static StringAtom m10034;

		public static StringAtom z112021;

		public static StringAtom m5072;

		public static StringAtom m1950;

		public static StringAtom m12658;

		public static StringAtom z123759;

		public static StringAtom m5954;

		public static StringAtom m3592;

		public static StringAtom m1506;

		public static StringAtom z14051;

		public static StringAtom z12133;

		public static StringAtom m10500;

		public static StringAtom m2146;

		public static StringAtom z116777;

		public static StringAtom z122659;

		public static StringAtom z19591;

		public static StringAtom m19822;

		public static StringAtom z110009;

		public static StringAtom z113397;

		public static StringAtom z18457;

		public static StringAtom z110769;

		public static StringAtom m8496;

		public static StringAtom z115203;

		public static StringAtom z13427;

		public static StringAtom z12613;

		public static StringAtom m11172;

		public static StringAtom m4662;

		public static StringAtom m22010;

		public static StringAtom m2496;

		public static StringAtom m18758;

		public static StringAtom z123739;

		public static StringAtom z111995;

		public static StringAtom m12578;

		public static StringAtom m16426;

		public static StringAtom z114781;

		public static StringAtom z112911;

		public static StringAtom z122609;

		public static StringAtom m7916;

		public static StringAtom m17256;

		public static StringAtom m5496;

		public static StringAtom m16934;

		public static StringAtom m21298;

		public static StringAtom m1398;

		public static StringAtom z123489;

		public static StringAtom m7626;

		public static StringAtom z18113;

		public static StringAtom m11826;

		public static StringAtom z120225;

		public static StringAtom z121103;

		public static StringAtom z1153;

		public static StringAtom m1546;

		public static StringAtom m22306;

		public static StringAtom z121857;

		public static StringAtom z118621;

		public static StringAtom m7730;

		public static StringAtom z122939;

		public static StringAtom m12606;

		public static StringAtom z124019;

		public static StringAtom z123609;

		public static StringAtom z111709;

		public static StringAtom m5360;

		public static StringAtom z114975;

		public static StringAtom z13689;

		public static StringAtom z14779;

		public static StringAtom z17069;

		public static StringAtom z19823;

		public static StringAtom m754;

		public static StringAtom z116767;

		public static StringAtom z17717;

		public static StringAtom z112253;

		public static StringAtom z13019;

		public static StringAtom m21278;

		public static StringAtom m17472;

		public static StringAtom z117159;

		public static StringAtom m5418;

		public static StringAtom m8972;

		public static StringAtom z1163;

		public static StringAtom z118815;

		public static StringAtom z14701;

		public static StringAtom m1784;

		public static StringAtom m20262;

		public static StringAtom z16185;

		public static StringAtom m3116;

		public static StringAtom z116023;

		public static StringAtom m4400;

		public static StringAtom m5744;

		public static StringAtom z18933;

		public static StringAtom z122879;

		public static StringAtom z123149;

		public static StringAtom m8716;

		public static StringAtom m7266;

		public static StringAtom m2446;

		public static StringAtom z18767;

		public static StringAtom z11293;

		public static StringAtom z118917;

		public static StringAtom m21466;

		public static StringAtom m21654;

		public static StringAtom z116857;

		public static StringAtom z114101;

		public static StringAtom z15915;

		public static StringAtom m8184;

		public static StringAtom z114635;

		public static StringAtom z16999;

		public static StringAtom z111865;

		public static StringAtom m2346;

		public static StringAtom m7942;

		public static StringAtom z122909;

		public static StringAtom z19929;

		public static StringAtom m15146;

		public static StringAtom z121073;

		public static StringAtom m10808;

		public static StringAtom z118505;

		public static StringAtom m21308;

		public static StringAtom m14388;

		public static StringAtom m14566;

		public static StringAtom m2306;

		public static StringAtom z111055;

		public static StringAtom z118139;

		public static StringAtom m9046;

		public static StringAtom m3136;

		public static StringAtom m694;

		public static StringAtom z121539;

		public static StringAtom m3886;

		public static StringAtom m764;

		public static StringAtom z122175;

		public static StringAtom z15645;

		public static StringAtom z116827;

		public static StringAtom m9140;

		public static StringAtom m12318;

		public static StringAtom m9982;

		public static StringAtom z110357;

		public static StringAtom m14994;

		public static StringAtom z19901;

		public static StringAtom z121183;

		public static StringAtom z1475;

		public static StringAtom z110591;

		public static StringAtom m5606;

		public static StringAtom m14606;

		public static StringAtom z16195;

		public static StringAtom m4434;

		public static StringAtom z111555;

		public static StringAtom m8920;

		public static StringAtom m1754;

		public static StringAtom m1844;

		public static StringAtom z111425;

		public static StringAtom m16436;

		public static StringAtom z118759;

		public static StringAtom z111633;

		public static StringAtom m13358;

		public static StringAtom m13348;

		public static StringAtom m2316;

		public static StringAtom z123499;

		public static StringAtom m914;

		public static StringAtom z118221;

		public static StringAtom z110461;

		public static StringAtom m8690;

		public static StringAtom m10756;

		public static StringAtom m9578;

		public static StringAtom m17286;

		public static StringAtom z113119;

		public static StringAtom z16747;

		public static StringAtom z113099;

		public static StringAtom z113109;

		public static StringAtom z17009;

		public static StringAtom m11800;

		public static StringAtom m12950;

		public static StringAtom m1874;

		public static StringAtom m13258;

		public static StringAtom m4766;

		public static StringAtom z11341;

		public static StringAtom m18562;

		public static StringAtom z110977;

		public static StringAtom m2456;

		public static StringAtom m4832;

		public static StringAtom m16562;

		public static StringAtom m20336;

		public static StringAtom m21616;

		public static StringAtom m1418;

		public static StringAtom m994;

		public static StringAtom m13568;

		public static StringAtom z118631;

		public static StringAtom m5964;

		public static StringAtom z18535;

		public static StringAtom m11774;

		public static StringAtom m14278;

		public static StringAtom z16273;

		public static StringAtom m954;

		public static StringAtom z122809;

		public static StringAtom m18032;

		public static StringAtom z123409;

		public static StringAtom m10448;

		public static StringAtom m984;

		public static StringAtom z122819;

		public static StringAtom z112047;

		public static StringAtom z123439;

		public static StringAtom m2276;

		public static StringAtom z123719;

		public static StringAtom m15500;

		public static StringAtom m15418;

		public static StringAtom m2266;

		public static StringAtom m22162;

		public static StringAtom z111211;

		public static StringAtom m19356;

		public static StringAtom z123419;

		public static StringAtom m7568;

		public static StringAtom m2564;

		public static StringAtom m18080;

		public static StringAtom z17997;

		public static StringAtom m13486;

		public static StringAtom m16246;

		public static StringAtom m8340;

		public static StringAtom z116679;

		public static StringAtom m10266;

		public static StringAtom z19205;

		public static StringAtom m1370;

		public static StringAtom m10110;

		public static StringAtom z16245;

		public static StringAtom m1586;

		public static StringAtom m13228;

		public static StringAtom z1193;

		public static StringAtom z12079;

		public static StringAtom z16583;

		public static StringAtom m21984;

		public static StringAtom z19565;

		public static StringAtom z13827;

		public static StringAtom z112803;

		public static StringAtom z123009;

		public static StringAtom z124109;

		public static StringAtom z12883;

		public static StringAtom m11146;

		public static StringAtom z114071;

		public static StringAtom z114081;

		public static StringAtom m644;

		public static StringAtom m11568;

		public static StringAtom z115843;

		public static StringAtom m13774;

		public static StringAtom z123959;

		public static StringAtom m16944;

		public static StringAtom m21318;

		public static StringAtom z15149;

		public static StringAtom z19411;

		public static StringAtom z18613;

		public static StringAtom m17416;

		public static StringAtom z18405;

		public static StringAtom z19153;

		public static StringAtom z18703;

		public static StringAtom z11927;

		public static StringAtom m1004;

		public static StringAtom z118861;

		public static StringAtom m964;

		public static StringAtom z123389;

		public static StringAtom m1194;

		public static StringAtom z15559;

		public static StringAtom z19127;

		public static StringAtom m22036;

		public static StringAtom z1113;

		public static StringAtom z121741;

		public static StringAtom z112189;

		public static StringAtom m9760;

		public static StringAtom z13417;

		public static StringAtom m9218;

		public static StringAtom z123049;

		public static StringAtom z12747;

		public static StringAtom m5340;

		public static StringAtom m8062;

		public static StringAtom m18358;

		public static StringAtom m18764;

		public static StringAtom z14649;

		public static StringAtom m18756;

		public static StringAtom m8754;

		public static StringAtom m2980;

		public static StringAtom z13857;

		public static StringAtom m11722;

		public static StringAtom m14536;

		public static StringAtom m12034;

		public static StringAtom m3602;

		public static StringAtom m19346;

		public static StringAtom z122469;

		public static StringAtom z19943;

		public static StringAtom z122023;

		public static StringAtom z121377;

		public static StringAtom z113719;

		public static StringAtom m6340;

		public static StringAtom m3300;

		public static StringAtom z18677;

		public static StringAtom z123179;

		public static StringAtom m18552;

		public static StringAtom m4688;

		public static StringAtom m21754;

		public static StringAtom m13744;

		public static StringAtom z114681;

		public static StringAtom m21328;

		public static StringAtom z112331;

		public static StringAtom m8522;

		public static StringAtom m14166;

		public static StringAtom m12266;

		public static StringAtom z121397;

		public static StringAtom z114501;

		public static StringAtom m7834;

		public static StringAtom m684;

		public static StringAtom z117769;

		public static StringAtom z12795;

		public static StringAtom z116797;

		public static StringAtom m11930;

		public static StringAtom m8818;

		public static StringAtom m10046;

		public static StringAtom z115873;

		public static StringAtom z19359;

		public static StringAtom z13165;

		public static StringAtom m21288;

		public static StringAtom z119499;

		public static StringAtom z124169;

		public static StringAtom z16039;

		public static StringAtom z120157;

		public static StringAtom z18023;

		public static StringAtom m20098;

		public static StringAtom z117729;

		public static StringAtom m11542;

		public static StringAtom z114741;

		public static StringAtom z18959;
	}
}
