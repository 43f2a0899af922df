/*
 * Declares a flat set of public static fields, each typed as either an IntegerAtom or a StringAtom
 * from the Kablok runtime's s-expression atom namespace. The class has no methods, constructors or
 * initializers here, so it only holds values and does not compute anything. Because the fields are
 * static, each name is one slot shared by all code in the process that reaches it through the
 * class. Because none is readonly, any code with access can replace a value at any time. No field
 * here is given a value, so each one reads as null until something assigns it, and readers must
 * handle that case.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_vj00_nmtq {
    public partial class xxxxx {
        
        /// <summary>
        /// Typed as IntegerAtom, so only an IntegerAtom, a type derived from it, or null can be
        /// stored here. Code that reads the field gets that static type back without a cast.
        /// Changing the declared type, or renaming the field, changes a public member, and every
        /// piece of code that refers to it by name would have to change with it.
        /// </summary>
        public static IntegerAtom z1261;
        
        public static IntegerAtom m154;
        
        public static IntegerAtom z113399;
        
        public static IntegerAtom m13408;
        
        public static IntegerAtom z113417;
        
        /// <summary>
        /// The first StringAtom field. It follows the same rules as the IntegerAtom fields but
        /// holds only a StringAtom, a type derived from it, or null. An IntegerAtom cannot be
        /// assigned here unless the two types share a conversion, and none is declared in this
        /// code.
        /// </summary>
        public static StringAtom m47074;
        
        /// <summary>
        /// IntegerAtom and StringAtom fields are interleaved in no grouping by type. With no
        /// initializers anywhere in the list, the order of declarations has no run-time effect for
        /// code that uses the fields by name, so they can be moved or grouped without changing
        /// behaviour.
        /// </summary>
        public static IntegerAtom z112217;
        
        public static StringAtom z127405;
        
        public static StringAtom z133649;
        
        public static StringAtom m1938;
        
        public static StringAtom z114765;
        
        public static StringAtom m3464;
        
        public static StringAtom m6064;
        
        public static IntegerAtom m3200;
        
        public static StringAtom z113689;
        
        public static StringAtom m1928;
        
        public static StringAtom z149205;
        
        public static IntegerAtom z113513;
        
        public static StringAtom m5728;
        
        public static IntegerAtom z113443;
        
        public static StringAtom z111985;
        
        public static StringAtom m10186;
        
        public static IntegerAtom z12849;
        
        public static StringAtom m4366;
        
        public static StringAtom z145471;
        
        public static IntegerAtom z113557;
        
        public static StringAtom z126041;
        
        public static StringAtom z126925;
        
        public static StringAtom z113709;
        
        public static StringAtom m4398;
        
        public static StringAtom m4892;
        
        public static StringAtom m38800;
        
        public static IntegerAtom z113627;
        
        public static IntegerAtom m13390;
        
        public static StringAtom m616;
        
        public static IntegerAtom m13618;
        
        public static StringAtom z124821;
        
        public static IntegerAtom m13600;
        
        public static IntegerAtom z113381;
        
        public static StringAtom m15770;
        
        public static IntegerAtom z113591;
        
        public static StringAtom z11441;
        
        public static IntegerAtom m13582;
        
        public static StringAtom m10188;
        
        public static IntegerAtom m13548;
        
        public static StringAtom z114633;
        
        public static StringAtom m4500;
        
        public static StringAtom m47330;
        
        public static IntegerAtom m13522;
        
        public static IntegerAtom m13496;
        
        public static StringAtom z127003;
        
        public static StringAtom m27238;
        
        public static StringAtom m5280;
        
        public static IntegerAtom z113461;
        
        public static StringAtom z112285;
        
        public static IntegerAtom m13452;
        
        public static StringAtom z121773;
        
        public static StringAtom m4086;
        
        public static StringAtom z114883;
        
        public static StringAtom m18314;
        
        public static IntegerAtom z1247;
        
        public static IntegerAtom z111707;
        
        public static StringAtom m11628;
        
        public static StringAtom m24754;
        
        public static StringAtom z114677;
        
        public static StringAtom z131897;
        
        public static StringAtom m29524;
        
        public static StringAtom m15430;
        
        public static IntegerAtom z113487;
        
        public static StringAtom z127153;
        
        public static StringAtom z145015;
        
        public static IntegerAtom m13426;
        
        public static IntegerAtom m13470;
        
        public static StringAtom z141553;
        
        public static StringAtom z118049;
        
        public static IntegerAtom z113609;
        
        public static StringAtom m20706;
        
        public static StringAtom m29458;
        
        public static StringAtom z126003;
        
        public static StringAtom m13764;
        
        public static StringAtom z117467;
        
        public static StringAtom m32190;
        
        public static StringAtom m33752;
        
        public static StringAtom m43080;
        
        public static StringAtom z111291;
        
        public static StringAtom z15191;
        
        public static StringAtom z18159;
        
        public static StringAtom m22238;
        
        public static StringAtom m4174;
        
        public static StringAtom z126377;
        
        public static StringAtom m16168;
        
        public static StringAtom z125105;
        
        public static StringAtom m14256;
        
        public static StringAtom z127345;
        
        public static StringAtom z1219;
        
        public static StringAtom z115983;
        
        public static StringAtom z124551;
        
        public static StringAtom z118485;
        
        public static StringAtom z113699;
        
        public static StringAtom z140875;
        
        public static StringAtom z137793;
        
        public static StringAtom m25136;
        
        public static StringAtom m27520;
        
        public static StringAtom m46458;
        
        public static StringAtom m1464;
        
        public static StringAtom z142413;
        
        public static StringAtom z143569;
        
        public static StringAtom m7346;
        
        public static StringAtom z1203;
        
        public static StringAtom z138601;
        
        public static StringAtom m17468;
        
        public static StringAtom z141895;
        
        public static StringAtom m24848;
        
        public static StringAtom z14337;
        
        public static StringAtom z124251;
        
        public static StringAtom z125195;
        
        public static IntegerAtom z113539;
        
        public static StringAtom z142565;
        
        public static StringAtom z126907;
        
        public static StringAtom z141515;
        
        public static StringAtom z135853;
        
        public static StringAtom m14500;
        
        public static StringAtom m18182;
        
        public static StringAtom m29640;
        
        public static StringAtom z145005;
        
        public static StringAtom m11942;
        
        public static StringAtom m1844;
        
        public static StringAtom m46954;
        
        public static StringAtom z133895;
        
        public static StringAtom z148675;
        
        public static StringAtom z137805;
        
        public static StringAtom z15265;
        
        public static StringAtom z122453;
        
        public static StringAtom m31372;
        
        public static StringAtom z117551;
        
        public static StringAtom m26810;
        
        public static StringAtom m6350;
        
        public static StringAtom z114961;
        
        public static StringAtom m33662;
        
        public static StringAtom z146955;
        
        public static StringAtom z110025;
        
        public static StringAtom z149221;
        
        public static StringAtom z15347;
        
        public static StringAtom z141099;
        
        public static StringAtom m31022;
        
        public static StringAtom z142105;
        
        public static StringAtom m33874;
        
        public static StringAtom m16036;
        
        public static StringAtom m34336;
        
        public static StringAtom m24490;
        
        public static StringAtom z141631;
        
        public static StringAtom z121815;
        
        public static StringAtom z139369;
        
        public static StringAtom m11734;
        
        public static StringAtom m5896;
        
        public static StringAtom m34008;
        
        public static StringAtom m25628;
        
        public static StringAtom z121841;
        
        public static StringAtom z146985;
        
        public static StringAtom m27538;
        
        public static StringAtom m6048;
        
        public static StringAtom z132137;
        
        public static StringAtom z16595;
        
        public static StringAtom m41782;
        
        public static StringAtom z14085;
        
        public static StringAtom m26464;
        
        public static StringAtom z117671;
        
        public static StringAtom m1948;
        
        public static StringAtom m14896;
        
        public static StringAtom m1466;
        
        public static StringAtom m48528;
        
        public static StringAtom z141969;
        
        public static StringAtom z11567;
        
        public static StringAtom z114001;
        
        public static StringAtom z111087;
        
        public static StringAtom m40908;
        
        public static StringAtom m43998;
        
        public static StringAtom z111149;
        
        public static StringAtom m32214;
        
        public static StringAtom m25608;
        
        public static StringAtom z121065;
        
        public static StringAtom z137873;
        
        public static StringAtom m26482;
        
        public static StringAtom m22044;
        
        public static StringAtom z127759;
        
        public static StringAtom m25618;
        
        public static StringAtom z142125;
        
        public static StringAtom z133047;
        
        public static StringAtom m37722;
        
        public static StringAtom m18744;
        
        public static StringAtom m6594;
        
        public static StringAtom z15623;
        
        public static StringAtom z1601;
        
        public static StringAtom m188;
        
        public static StringAtom z125325;
        
        public static StringAtom m43958;
        
        public static StringAtom m30696;
        
        public static StringAtom m46516;
        
        public static StringAtom m12376;
        
        public static StringAtom z112579;
        
        public static StringAtom z144295;
        
        public static StringAtom z13767;
        
        public static StringAtom m1816;
        
        public static StringAtom m27068;
        
        public static StringAtom m25002;
        
        public static StringAtom m26348;
        
        public static StringAtom z129083;
        
        public static StringAtom z133903;
        
        public static StringAtom z127749;
        
        public static StringAtom z121947;
        
        public static IntegerAtom z13121;
        
        public static StringAtom z115825;
        
        public static StringAtom z115065;
        
        public static IntegerAtom z13277;
        
        public static StringAtom z117855;
        
        public static IntegerAtom m3170;
        
        public static IntegerAtom m3374;
        
        public static IntegerAtom m3248;
        
        public static StringAtom m28364;
        
        public static StringAtom m564;
        
        public static StringAtom z1615;
        
        public static StringAtom z110925;
        
        public static StringAtom m7016;
        
        public static StringAtom z1559;
        
        public static StringAtom z116159;
        
        public static StringAtom z11143;
        
        public static StringAtom z142501;
        
        public static StringAtom m46862;
        
        public static IntegerAtom z113981;
        
        public static StringAtom m42592;
        
        public static StringAtom z138645;
        
        public static StringAtom m25570;
        
        public static StringAtom m28050;
        
        public static StringAtom z153;
        
        public static StringAtom z127237;
        
        public static StringAtom z126191;
        
        public static StringAtom z111051;
        
        public static StringAtom z128821;
        
        public static StringAtom z128009;
        
        public static StringAtom z136683;
        
        public static StringAtom z116175;
        
        public static StringAtom m22996;
        
        public static StringAtom m16296;
        
        public static StringAtom m12216;
        
        public static StringAtom z1481;
        
        public static StringAtom z145689;
        
        public static StringAtom m20736;
        
        public static StringAtom m28876;
        
        public static StringAtom m6066;
        
        public static StringAtom z110289;
        
        public static StringAtom z143307;
        
        public static StringAtom m1130;
        
        public static StringAtom m29378;
        
        public static StringAtom z142265;
        
        public static StringAtom m12434;
        
        public static StringAtom z128237;
        
        public static StringAtom m1310;
        
        public static StringAtom z118597;
        
        public static StringAtom m46530;
        
        public static StringAtom z116035;
        
        public static StringAtom m21854;
        
        public static StringAtom z126031;
        
        public static StringAtom m37780;
        
        public static StringAtom z126629;
        
        public static StringAtom m25540;
        
        public static StringAtom z14063;
        
        public static StringAtom z111871;
        
        public static StringAtom m17480;
        
        public static StringAtom m11704;
        
        public static StringAtom z130647;
        
        public static StringAtom z122475;
        
        public static StringAtom z125935;
        
        public static StringAtom m47358;
        
        public static StringAtom z144163;
        
        public static StringAtom m24734;
        
        public static StringAtom z118997;
        
        public static StringAtom m44296;
        
        public static StringAtom m34756;
        
        public static StringAtom m7246;
        
        public static StringAtom z119417;
        
        public static StringAtom z140907;
        
        public static StringAtom z148557;
        
        public static StringAtom z119835;
        
        public static StringAtom z112645;
        
        public static StringAtom z119725;
        
        public static StringAtom z125847;
        
        public static StringAtom m17374;
        
        public static StringAtom m43892;
        
        public static StringAtom m10678;
        
        public static StringAtom z1317;
        
        public static StringAtom m29084;
        
        public static StringAtom m14606;
        
        public static StringAtom z138521;
        
        public static StringAtom m19190;
        
        public static StringAtom m41646;
        
        public static StringAtom z116601;
        
        public static StringAtom m45004;
        
        public static StringAtom m32296;
        
        public static StringAtom m25946;
        
        public static StringAtom m6890;
        
        public static StringAtom z15297;
        
        public static StringAtom m26678;
        
        public static StringAtom m26338;
        
        public static StringAtom z122293;
        
        public static StringAtom m146;
        
        public static StringAtom z128391;
        
        public static StringAtom m14110;
        
        public static StringAtom m26288;
        
        public static StringAtom m25278;
        
        public static StringAtom z125925;
        
        public static StringAtom z141531;
        
        public static StringAtom z125907;
        
        public static StringAtom m14412;
        
        public static StringAtom z11307;
        
        public static StringAtom z150271;
        
        public static StringAtom z133861;
        
        public static StringAtom m15078;
        
        public static StringAtom m10854;
        
        public static StringAtom m10924;
        
        public static StringAtom m8092;
        
        public static StringAtom m24362;
        
        public static StringAtom z127435;
        
        public static StringAtom m17312;
        
        public static StringAtom m12418;
        
        public static StringAtom z124811;
        
        public static StringAtom z124647;
        
        public static StringAtom z117469;
        
        public static StringAtom z11337;
        
        public static StringAtom m4294;
        
        public static StringAtom z126993;
        
        public static StringAtom z16175;
        
        public static StringAtom z133427;
        
        public static StringAtom m18328;
        
        public static StringAtom m42364;
        
        public static StringAtom z112135;
        
        public static StringAtom z130735;
        
        public static StringAtom z126415;
        
        public static StringAtom z144191;
        
        public static StringAtom m38628;
        
        public static StringAtom m42452;
        
        public static StringAtom m14094;
        
        public static StringAtom m586;
        
        public static StringAtom m25598;
        
        public static StringAtom z119687;
        
        public static StringAtom z124569;
        
        public static StringAtom m12230;
        
        public static StringAtom z125461;
        
        public static StringAtom z131385;
        
        public static StringAtom z110491;
        
        public static StringAtom m41824;
        
        public static StringAtom m42042;
        
        public static StringAtom z111927;
        
        public static StringAtom m41084;
        
        public static StringAtom m30780;
        
        public static StringAtom m45860;
        
        public static StringAtom z112053;
        
        public static StringAtom z127445;
        
        public static StringAtom m1908;
        
        public static StringAtom z131175;
        
        public static StringAtom z16875;
        
        public static StringAtom z18421;
        
        public static StringAtom z145549;
        
        public static StringAtom z142153;
        
        public static StringAtom m5266;
        
        public static StringAtom z19931;
        
        public static StringAtom z138785;
        
        public static StringAtom z126599;
        
        public static StringAtom z127039;
        
        public static StringAtom m37198;
        
        public static StringAtom z118063;
        
        public static StringAtom m7056;
        
        public static StringAtom m25394;
        
        public static StringAtom z115417;
        
        public static StringAtom m16234;
        
        public static StringAtom z123009;
        
        public static StringAtom m29500;
        
        public static StringAtom m40998;
        
        public static StringAtom m49634;
        
        public static StringAtom m26724;
        
        public static StringAtom z119699;
        
        public static StringAtom m16400;
        
        public static StringAtom z126559;
        
        public static StringAtom z1561;
        
        public static StringAtom z17531;
        
        public static StringAtom z129291;
        
        public static StringAtom z125787;
        
        public static StringAtom m15526;
        
        public static StringAtom z132153;
        
        public static StringAtom m33440;
        
        public static StringAtom z127937;
        
        public static StringAtom m12038;
        
        public static StringAtom m18840;
        
        public static StringAtom z137665;
        
        public static StringAtom m18198;
        
        public static StringAtom z128795;
        
        public static StringAtom z112175;
        
        public static StringAtom z120549;
        
        public static StringAtom z127355;
        
        public static StringAtom z116823;
        
        public static StringAtom m16742;
        
        public static StringAtom z110337;
        
        public static StringAtom z111633;
        
        public static StringAtom z127455;
        
        public static StringAtom z115635;
        
        public static StringAtom m13970;
        
        public static StringAtom z141941;
        
        public static StringAtom z146591;
        
        public static StringAtom z115365;
        
        public static StringAtom m44790;
        
        public static StringAtom m16074;
        
        public static StringAtom m31214;
        
        public static StringAtom z125079;
        
        public static StringAtom z125767;
        
        public static StringAtom z146983;
        
        public static StringAtom m11956;
        
        public static StringAtom m10794;
        
        public static StringAtom m6546;
        
        public static StringAtom m44150;
        
        public static StringAtom m33342;
        
        public static StringAtom m128;
        
        public static StringAtom z133;
        
        public static StringAtom m24296;
        
        public static StringAtom z133675;
        
        public static StringAtom m45186;
        
        public static StringAtom m24982;
        
        public static StringAtom z119587;
        
        public static StringAtom m24992;
        
        public static StringAtom z16865;
        
        public static StringAtom m7126;
        
        public static StringAtom z146859;
        
        public static StringAtom z147977;
        
        public static StringAtom m10364;
        
        public static StringAtom z14443;
        
        public static StringAtom z115339;
        
        public static StringAtom m14560;
        
        public static StringAtom m15728;
        
        public static StringAtom z127897;
        
        public static StringAtom z127335;
        
        public static StringAtom z1591;
        
        public static StringAtom m26696;
        
        public static StringAtom z135663;
        
        public static StringAtom m16022;
        
        public static StringAtom m44280;
        
        public static StringAtom m6270;
        
        public static StringAtom z128919;
        
        public static StringAtom z15171;
        
        public static StringAtom z126743;
        
        public static StringAtom m25404;
        
        public static StringAtom m12580;
        
        public static StringAtom z141629;
        
        public static StringAtom z134135;
        
        public static StringAtom z126181;
        
        public static StringAtom z129345;
        
        public static StringAtom m10304;
        
        public static StringAtom z127135;
        
        public static StringAtom m13940;
        
        public static StringAtom z16917;
        
        public static StringAtom m41386;
        
        public static StringAtom z146427;
        
        public static StringAtom z119045;
        
        public static StringAtom m41516;
        
        public static StringAtom z149239;
        
        public static StringAtom m15838;
        
        public static StringAtom m20668;
        
        public static StringAtom m15536;
        
        public static StringAtom z118153;
        
        public static StringAtom z125307;
        
        public static StringAtom m42696;
        
        public static StringAtom m24972;
        
        public static StringAtom m25460;
        
        public static StringAtom z127143;
        
        public static StringAtom z126935;
        
        public static StringAtom m38552;
        
        public static StringAtom z124611;
        
        public static StringAtom m19802;
        
        public static StringAtom z141647;
        
        public static StringAtom z118501;
        
        public static StringAtom m16340;
        
        public static StringAtom m37734;
        
        public static StringAtom z1469;
        
        public static StringAtom z119425;
        
        public static StringAtom m14830;
        
        public static StringAtom z114869;
        
        public static StringAtom m45442;
        
        public static StringAtom m5664;
        
        public static StringAtom m33046;
        
        public static StringAtom m11870;
        
        public static StringAtom z13777;
        
        public static StringAtom z125993;
        
        public static StringAtom m28932;
        
        public static StringAtom m48514;
        
        public static StringAtom z128413;
        
        public static StringAtom m13830;
        
        public static StringAtom m43928;
        
        public static StringAtom m15756;
        
        public static StringAtom z123721;
        
        public static StringAtom m2336;
        
        public static StringAtom m28770;
        
        public static StringAtom z144675;
        
        public static StringAtom m5750;
        
        public static StringAtom m7216;
        
        public static StringAtom m41154;
        
        public static StringAtom z127305;
        
        public static StringAtom m526;
        
        public static StringAtom m33048;
        
        public static StringAtom m8640;
        
        public static StringAtom m16472;
        
        public static StringAtom m26258;
        
        public static StringAtom m25038;
        
        public static StringAtom m13754;
        
        public static StringAtom z17953;
        
        public static StringAtom m20622;
        
        public static StringAtom m30624;
        
        public static StringAtom z12365;
        
        public static StringAtom z140891;
        
        public static StringAtom m10732;
        
        public static StringAtom m26706;
        
        public static StringAtom z142363;
        
        public static StringAtom z114083;
        
        public static StringAtom m13890;
        
        public static StringAtom m31340;
        
        public static StringAtom m17604;
        
        public static StringAtom m47248;
        
        public static StringAtom z126151;
        
        public static StringAtom z126111;
        
        public static StringAtom m31240;
        
        public static StringAtom z119909;
        
        public static StringAtom z1585;
        
        public static StringAtom z1583;
        
        public static StringAtom z117881;
        
        public static StringAtom m45444;
        
        public static StringAtom z114843;
        
        public static StringAtom m15312;
        
        public static StringAtom m9952;
        
        public static StringAtom z119931;
        
        public static StringAtom z141229;
        
        public static StringAtom z144027;
        
        public static StringAtom m41214;
        
        public static StringAtom z126983;
        
        public static StringAtom m17574;
        
        public static StringAtom m36968;
        
        public static StringAtom m22030;
        
        public static StringAtom z146443;
        
        public static StringAtom m590;
        
        public static StringAtom m10834;
        
        public static StringAtom m31056;
        
        public static StringAtom m13910;
        
        public static StringAtom m17924;
        
        public static StringAtom z131491;
        
        public static StringAtom z142749;
        
        public static StringAtom m15000;
        
        public static StringAtom m25146;
        
        public static StringAtom z12451;
        
        public static StringAtom z141931;
        
        public static StringAtom m15666;
        
        public static StringAtom z114445;
        
        public static StringAtom z142421;
        
        public static StringAtom z111941;
        
        public static StringAtom z114561;
        
        public static StringAtom m43534;
        
        public static StringAtom z121723;
        
        public static StringAtom m13774;
        
        public static StringAtom m41954;
        
        public static StringAtom m16464;
        
        public static StringAtom z142403;
        
        public static StringAtom z142431;
        
        public static StringAtom z145703;
        
        public static StringAtom m25520;
        
        public static StringAtom z124235;
        
        public static StringAtom m12258;
        
        public static StringAtom z11387;
        
        public static StringAtom z116691;
        
        public static StringAtom m25424;
        
        public static StringAtom z134047;
        
        public static StringAtom m37746;
        
        public static StringAtom m5784;
        
        public static StringAtom m46488;
        
        public static StringAtom m10804;
        
        public static StringAtom m24598;
        
        public static StringAtom m5798;
        
        public static StringAtom m27294;
        
        public static StringAtom z125481;
        
        public static StringAtom z14283;
        
        public static StringAtom m16648;
        
        public static StringAtom m2240;
        
        public static StringAtom m28320;
        
        public static StringAtom m24714;
        
        public static StringAtom m19410;
        
        public static StringAtom z16393;
        
        public static StringAtom z113809;
        
        public static StringAtom m25442;
        
        public static StringAtom m3766;
        
        public static StringAtom m19314;
        
        public static StringAtom m45472;
        
        public static StringAtom z113055;
        
        public static StringAtom m11926;
        
        public static StringAtom z1437;
        
        public static StringAtom z15255;
        
        public static StringAtom m11660;
        
        public static StringAtom m22128;
        
        public static StringAtom m45222;
        
        public static StringAtom m25668;
        
        public static StringAtom z110413;
        
        public static StringAtom z13463;
        
        public static StringAtom m26716;
        
        public static StringAtom z129471;
        
        public static StringAtom z138677;
        
        public static StringAtom m25364;
        
        public static StringAtom m20226;
        
        public static StringAtom m26358;
        
        public static StringAtom m15378;
        
        public static StringAtom m27154;
        
        public static StringAtom m14152;
        
        public static StringAtom z126639;
        
        public static StringAtom z112471;
        
        public static StringAtom m34682;
        
        public static StringAtom z14765;
        
        public static StringAtom z112751;
        
        public static StringAtom m27050;
        
        public static StringAtom m10380;
        
        public static StringAtom m35640;
        
        public static StringAtom z126619;
        
        public static StringAtom z125747;
        
        public static StringAtom z141737;
        
        public static StringAtom z126761;
        
        public static StringAtom z135579;
        
        public static StringAtom m44190;
        
        public static StringAtom m50272;
        
        public static StringAtom m1968;
        
        public static StringAtom z127107;
        
        public static StringAtom z115459;
        
        public static StringAtom z127769;
        
        public static StringAtom z124685;
        
        public static StringAtom z114559;
        
        public static StringAtom m29484;
        
        public static StringAtom z126209;
        
        public static StringAtom m24388;
        
        public static StringAtom m7106;
        
        public static StringAtom m25384;
        
        public static StringAtom z118799;
        
        public static StringAtom m19342;
        
        public static StringAtom m11100;
        
        public static StringAtom z142115;
        
        public static StringAtom m16160;
        
        public static StringAtom z12287;
        
        public static StringAtom z125887;
        
        public static StringAtom m15234;
        
        public static StringAtom m26366;
        
        public static StringAtom m19688;
        
        public static StringAtom z122195;
        
        public static StringAtom m26792;
        
        public static StringAtom z116739;
        
        public static StringAtom z130621;
        
        public static StringAtom z11543;
        
        public static StringAtom m17810;
        
        public static StringAtom z114817;
        
        public static StringAtom m42392;
        
        public static StringAtom m41680;
        
        public static StringAtom z116637;
        
        public static StringAtom z124829;
        
        public static StringAtom z116769;
        
        public static StringAtom z126131;
        
        public static StringAtom z127425;
        
        public static StringAtom m96;
        
        public static StringAtom z114199;
        
        public static StringAtom m10710;
        
        public static StringAtom z119781;
        
        public static StringAtom z133727;
        
        public static StringAtom m12312;
        
        public static StringAtom z146953;
        
        public static StringAtom z138931;
        
        public static StringAtom z127993;
        
        public static StringAtom z116201;
        
        public static StringAtom z18119;
        
        public static StringAtom z16927;
        
        public static StringAtom m15918;
        
        public static StringAtom z114987;
        
        public static StringAtom z121949;
        
        public static StringAtom z13401;
        
        public static StringAtom m25336;
        
        public static StringAtom z18077;
        
        public static StringAtom z126387;
        
        public static StringAtom z134729;
        
        public static StringAtom z15337;
        
        public static StringAtom z131889;
        
        public static StringAtom m4088;
        
        public static StringAtom z131905;
        
        public static StringAtom z130793;
        
        public static StringAtom z125837;
        
        public static StringAtom z127125;
        
        public static StringAtom z12051;
        
        public static StringAtom m13798;
        
        public static StringAtom m1102;
        
        public static StringAtom z110247;
        
        public static StringAtom z114739;
        
        public static StringAtom m6076;
        
        public static StringAtom z127087;
        
        public static StringAtom z130697;
        
        public static StringAtom m15742;
        
        public static StringAtom z16957;
        
        public static StringAtom z115931;
        
        public static StringAtom z12183;
        
        public static StringAtom m17978;
        
        public static StringAtom z127887;
        
        public static StringAtom z110367;
        
        public static StringAtom m33376;
        
        public static StringAtom z114597;
        
        public static StringAtom z127315;
        
        public static StringAtom m15714;
        
        public static StringAtom m33294;
        
        public static StringAtom m19770;
        
        public static StringAtom m41014;
        
        public static StringAtom m12632;
        
        public static StringAtom m20826;
        
        public static StringAtom m7046;
        
        public static StringAtom m29034;
        
        /// <summary>
        /// The names in this stretch differ by steady steps but carry no meaning the code relies
        /// on. Each field is an independent slot, and assigning one never touches a neighbour.
        /// </summary>
        public static IntegerAtom z12579;
        
        public static StringAtom m20690;
        
        public static IntegerAtom z12619;
        
        public static IntegerAtom z12629;
        
        public static StringAtom m28908;
        
        public static IntegerAtom z12659;
        
        public static IntegerAtom z12719;
        
        public static IntegerAtom z12729;
        
        public static IntegerAtom z12679;
        
        public static IntegerAtom z12909;
        
        public static IntegerAtom z12699;
        
        public static StringAtom z125797;
        
        public static StringAtom z12009;
        
        public static IntegerAtom z12749;
        
        public static IntegerAtom z12759;
        
        public static IntegerAtom z12779;
        
        public static IntegerAtom z12789;
        
        public static StringAtom m518;
        
        public static StringAtom z116783;
        
        public static StringAtom m25222;
        
        public static IntegerAtom z12839;
        
        public static IntegerAtom z13345;
        
        public static IntegerAtom z12859;
        
        public static IntegerAtom z12869;
        
        public static StringAtom m45948;
        
        public static IntegerAtom z12879;
        
        public static StringAtom z126887;
        
        public static StringAtom z127659;
        
        public static IntegerAtom z12929;
        
        public static IntegerAtom z12939;
        
        public static StringAtom z125727;
        
        public static StringAtom z121735;
        
        public static StringAtom m46562;
        
        public static StringAtom m20192;
        
        public static StringAtom z130725;
        
        public static StringAtom m10894;
        
        public static StringAtom m40936;
        
        public static StringAtom z120215;
        
        public static StringAtom z115273;
        
        public static StringAtom z114579;
        
        public static StringAtom z112537;
        
        public static IntegerAtom z12589;
        
        public static IntegerAtom z12709;
        
        public static IntegerAtom z12739;
        
        public static StringAtom z15161;
        
        public static StringAtom m18654;
        
        public static StringAtom z133605;
        
        public static StringAtom m18944;
        
        public static StringAtom m17782;
        
        public static StringAtom z141069;
        
        public static StringAtom z118383;
        
        public static StringAtom z127219;
        
        public static StringAtom m2316;
        
        public static StringAtom m31084;
        
        public static IntegerAtom z12919;
        
        public static StringAtom z126061;
        
        public static StringAtom m17516;
        
        public static StringAtom m14458;
        
        public static IntegerAtom z12769;
        
        public static StringAtom z119271;
        
        public static StringAtom z119297;
        
        public static StringAtom m7166;
        
        public static StringAtom z16845;
        
        public static StringAtom z16735;
        
        public static IntegerAtom z12819;
        
        public static StringAtom m22166;
        
        public static StringAtom z124951;
        
        public static StringAtom m10874;
        
        public static StringAtom m32226;
        
        public static StringAtom m14974;
        
        public static StringAtom m26298;
        
        public static IntegerAtom z12799;
        
        public static IntegerAtom z12669;
        
        public static IntegerAtom z12829;
        
        public static IntegerAtom z12559;
        
        public static IntegerAtom z116037;
        
        public static StringAtom z149223;
        
        public static StringAtom z111703;
        
        public static StringAtom m17742;
        
        public static StringAtom m27304;
        
        public static StringAtom z111661;
        
        public static StringAtom z144045;
        
        public static StringAtom z146671;
        
        public static StringAtom z125315;
        
        public static IntegerAtom z12609;
        
        public static StringAtom z110489;
        
        public static StringAtom z141747;
        
        public static StringAtom m41184;
        
        public static IntegerAtom m3190;
        
        public static StringAtom z1633;
        
        public static StringAtom m16660;
        
        public static StringAtom m42536;
        
        public static StringAtom m1790;
        
        public static StringAtom m1016;
        
        public static StringAtom z141169;
        
        public static StringAtom z16891;
        
        public static StringAtom m39712;
        
        public static StringAtom m46548;
        
        public static StringAtom z125279;
        
        public static StringAtom m46592;
        
        public static StringAtom m6068;
        
        public static StringAtom z16127;
        
        public static StringAtom z112551;
        
        public static IntegerAtom z12639;
        
        public static StringAtom z11763;
        
        public static StringAtom z11545;
        
        public static StringAtom z141269;
        
        public static StringAtom z134413;
        
        public static StringAtom m2140;
        
        public static StringAtom z125501;
        
        public static StringAtom m13726;
        
        public static StringAtom m32178;
        
        public static StringAtom z127877;
        
        public static StringAtom m28278;
        
        public static IntegerAtom z12949;
        
        public static StringAtom m8184;
        
        public static StringAtom m27248;
        
        public static StringAtom m44076;
        
        public static IntegerAtom z12809;
        
        public static StringAtom m13840;
        
        public static StringAtom m26972;
        
        public static StringAtom z120825;
        
        public static StringAtom z142183;
        
        public static StringAtom m48070;
        
        public static StringAtom m4380;
        
        public static StringAtom z121801;
        
        public static StringAtom m42382;
        
        public static StringAtom z112849;
        
        public static StringAtom z145499;
        
        public static StringAtom m11970;
        
        public static IntegerAtom z12569;
        
        public static StringAtom z16349;
        
        public static StringAtom m34356;
        
        public static StringAtom z116095;
        
        public static StringAtom z119305;
        
        public static StringAtom z117901;
        
        public static StringAtom z124847;
        
        public static IntegerAtom z12599;
        
        public static StringAtom m45190;
        
        public static StringAtom z144029;
        
        public static StringAtom z125817;
        
        public static StringAtom z136359;
        
        public static StringAtom m10744;
        
        public static StringAtom z144075;
        
        public static StringAtom m24764;
        
        public static StringAtom m43070;
        
        public static StringAtom m28828;
        
        public static StringAtom z129643;
        
        public static StringAtom m1888;
        
        public static StringAtom z111043;
        
        public static StringAtom m32122;
        
        public static StringAtom z138585;
        
        public static StringAtom m48692;
        
        public static StringAtom m26954;
        
        public static StringAtom m10764;
        
        public static StringAtom z15307;
        
        public static StringAtom z127779;
        
        public static StringAtom m41114;
        
        public static StringAtom m42054;
        
        public static StringAtom m26308;
        
        public static StringAtom z14001;
        
        public static StringAtom z15897;
        
        public static StringAtom z145859;
        
        public static IntegerAtom z12649;
        
        public static IntegerAtom z12889;
        
        public static StringAtom m48370;
        
        public static StringAtom z119943;
        
        public static StringAtom m41400;
        
        public static StringAtom m17498;
        
        public static StringAtom m45184;
        
        public static StringAtom z16855;
        
        public static StringAtom z110957;
        
        public static StringAtom m26268;
        
        public static StringAtom m25116;
        
        public static StringAtom z111687;
        
        public static StringAtom m43050;
        
        public static StringAtom m14570;
        
        public static StringAtom m42442;
        
        public static StringAtom m20336;
        
        public static StringAtom z134765;
        
        public static StringAtom m25414;
        
        public static StringAtom z127847;
        
        public static StringAtom z119715;
        
        public static StringAtom z122033;
        
        public static StringAtom z136419;
        
        public static StringAtom z141029;
        
        public static StringAtom z125519;
        
        public static StringAtom m2332;
        
        public static StringAtom m13960;
        
        public static IntegerAtom z12689;
        
        public static StringAtom z111747;
        
        public static StringAtom z129561;
        
        public static StringAtom m26840;
        
        public static StringAtom m15208;
        
        public static StringAtom z125697;
        
        public static StringAtom m25658;
        
        public static StringAtom z111897;
        
        public static StringAtom z19909;
        
        public static StringAtom z140997;
        
        public static StringAtom m5308;
        
        public static StringAtom m45226;
        
        public static StringAtom z126539;
        
        public static StringAtom m44028;
        
        public static StringAtom z144089;
        
        public static StringAtom m24790;
        
        public static StringAtom m15156;
        
        public static StringAtom m2020;
        
        public static StringAtom m14588;
        
        public static StringAtom m38602;
        
        public static StringAtom m41414;
        
        public static IntegerAtom z13141;
        
        public static StringAtom m16360;
        
        public static StringAtom m40982;
        
        public static StringAtom m46590;
        
        public static StringAtom z145443;
        
        public static IntegerAtom m3180;
        
        public static StringAtom m14778;
        
        public static IntegerAtom m3258;
        
        public static StringAtom z133503;
        
        public static StringAtom z119513;
        
        public static StringAtom z120765;
        
        public static StringAtom m8666;
        
        public static StringAtom m42198;
        
        public static StringAtom z145781;
        
        public static StringAtom z113669;
        
        public static StringAtom z122043;
        
        public static StringAtom z123857;
        
        public static StringAtom z16815;
        
        public static StringAtom z114935;
        
        public static StringAtom m320;
        
        public static StringAtom z17007;
        
        public static StringAtom z16997;
        
        public static StringAtom m14948;
        
        public static StringAtom z141663;
        
        public static StringAtom m26230;
        
        public static StringAtom z117865;
        
        public static StringAtom z11779;
        
        public static StringAtom m33714;
        
        public static StringAtom m27956;
        
        public static StringAtom m10692;
        
        public static StringAtom m10884;
        
        public static StringAtom z138169;
        
        public static StringAtom z126579;
        
        public static StringAtom z127589;
        
        public static StringAtom m12512;
        
        public static StringAtom z149613;
        
        public static StringAtom z115515;
        
        public static StringAtom z1675;
        
        public static StringAtom m46476;
        
        public static StringAtom m2334;
        
        public static StringAtom z133389;
        
        public static StringAtom z113991;
        
        public static StringAtom z115391;
        
        public static StringAtom m14922;
        
        public static StringAtom m10504;
        
        public static StringAtom m16350;
        
        public static StringAtom z16785;
        
        public static StringAtom z114237;
        
        public static StringAtom z138629;
        
        public static StringAtom z116711;
        
        public static StringAtom m1764;
        
        public static StringAtom z114027;
        
        public static StringAtom z128073;
        
        public static StringAtom z141243;
        
        public static StringAtom z125059;
        
        public static StringAtom m25638;
        
        public static StringAtom m14218;
        
        public static StringAtom m9932;
        
        public static StringAtom z114055;
        
        public static StringAtom m48558;
        
        public static StringAtom z142683;
        
        public static StringAtom z15359;
        
        public static StringAtom m30622;
        
        public static StringAtom m18076;
        
        public static StringAtom z115299;
        
        public static StringAtom m19660;
        
        public static StringAtom m7952;
        
        public static StringAtom m13980;
        
        public static StringAtom z127927;
        
        public static StringAtom m18168;
        
        public static StringAtom z148423;
        
        public static StringAtom z138715;
        
        public static IntegerAtom m35530;
        
        public static StringAtom z115589;
        
        public static StringAtom m1544;
        
        public static StringAtom m41030;
        
        public static StringAtom z14087;
        
        public static StringAtom z127867;
        
        public static StringAtom m25936;
        
        public static StringAtom z110059;
        
        public static StringAtom z137709;
        
        public static StringAtom m17552;
        
        public static StringAtom m28796;
        
        public static StringAtom z115851;
        
        public static StringAtom m5328;
        
        public static StringAtom z119801;
        
        public static StringAtom m25184;
        
        public static StringAtom m26962;
        
        public static StringAtom z18063;
        
        public static StringAtom z126751;
        
        public static StringAtom z115169;
        
        public static StringAtom m19200;
        
        public static StringAtom m17508;
        
        public static StringAtom z116247;
        
        public static StringAtom m344;
        
        public static StringAtom m26858;
        
        public static StringAtom z124801;
        
        public static StringAtom m14550;
        
        public static StringAtom z124279;
        
        public static StringAtom z126549;
        
        public static StringAtom z11753;
        
        public static StringAtom z138745;
        
        public static StringAtom m16796;
        
        public static StringAtom m38644;
        
        public static StringAtom m38568;
        
        public static StringAtom z16937;
        
        public static StringAtom m26500;
        
        public static StringAtom m48542;
        
        public static StringAtom m1918;
        
        public static StringAtom z117773;
        
        public static StringAtom m15996;
        
        public static StringAtom m24450;
        
        public static StringAtom z1563;
        
        public static StringAtom z127191;
        
        public static StringAtom z120793;
        
        public static StringAtom z126869;
        
        public static StringAtom z141045;
        
        public static StringAtom z112779;
        
        public static StringAtom m27502;
        
        public static StringAtom z126647;
        
        public static StringAtom m30756;
        
        public static StringAtom m10784;
        
        public static StringAtom m7418;
        
        public static StringAtom z132123;
        
        public static StringAtom z118281;
        
        public static StringAtom m7136;
        
        public static StringAtom m28438;
        
        public static StringAtom z144981;
        
        public static StringAtom z110051;
        
        public static StringAtom m27286;
        
        public static StringAtom z14487;
        
        public static StringAtom z126609;
        
        public static StringAtom m1752;
        
        public static StringAtom z112735;
        
        public static StringAtom z16835;
        
        public static StringAtom m3696;
        
        public static StringAtom z127227;
        
        public static StringAtom m26328;
        
        public static StringAtom m20144;
        
        public static StringAtom m37698;
        
        public static StringAtom z142709;
        
        public static StringAtom m27982;
        
        public static StringAtom m26492;
        
        public static StringAtom m42168;
        
        public static StringAtom z116417;
        
        public static StringAtom m17582;
        
        public static StringAtom m33402;
        
        public static StringAtom z126433;
        
        public static StringAtom z1415;
        
        public static StringAtom m27172;
        
        public static StringAtom z112419;
        
        public static StringAtom z110721;
        
        public static StringAtom z140949;
        
        public static StringAtom m25268;
        
        public static StringAtom m10904;
        
        public static StringAtom m5760;
        
        public static StringAtom z147883;
        
        public static StringAtom z142041;
        
        public static StringAtom m24904;
        
        public static StringAtom m10814;
        
        public static StringAtom z12335;
        
        public static StringAtom z116699;
        
        public static StringAtom z135683;
        
        public static StringAtom z122351;
        
        public static StringAtom m45002;
        
        public static StringAtom z148573;
        
        public static StringAtom z16695;
        
        public static StringAtom z142723;
        
        public static StringAtom m9978;
        
        public static StringAtom m30832;
        
        public static StringAtom m26668;
        
        public static StringAtom z124587;
        
        public static StringAtom z130605;
        
        public static StringAtom z11465;
        
        public static StringAtom z112671;
        
        public static StringAtom z111999;
        
        public static StringAtom m7116;
        
        public static StringAtom m24622;
        
        public static StringAtom m15326;
        
        public static StringAtom m7226;
        
        public static StringAtom z127559;
        
        public static StringAtom z125509;
        
        public static StringAtom z129599;
        
        public static StringAtom z12063;
        
        public static StringAtom z138687;
        
        public static StringAtom m20868;
        
        public static StringAtom z115247;
        
        public static StringAtom z110021;
        
        public static StringAtom m25156;
        
        public static StringAtom z141485;
        
        public static StringAtom m25012;
        
        public static StringAtom z16145;
        
        public static StringAtom z115039;
        
        public static StringAtom m15260;
        
        public static StringAtom m49602;
        
        public static StringAtom m7206;
        
        public static StringAtom m170;
        
        public static StringAtom m41458;
        
        public static StringAtom z112765;
        
        public static StringAtom m29020;
        
        public static StringAtom z14325;
        
        public static StringAtom z140923;
        
        public static StringAtom z115489;
        
        public static StringAtom z120537;
        
        public static StringAtom z119771;
        
        public static StringAtom z127907;
        
        public static StringAtom z115647;
        
        public static StringAtom m10864;
        
        public static StringAtom m16670;
        
        public static StringAtom z126051;
        
        public static StringAtom m12202;
        
        public static StringAtom z145949;
        
        public static StringAtom z118785;
        
        public static StringAtom m42460;
        
        public static StringAtom z125707;
        
        public static StringAtom m28040;
        
        public static StringAtom m42966;
        
        public static StringAtom z142393;
        
        public static StringAtom z114701;
        
        public static StringAtom z116845;
        
        public static StringAtom z124791;
        
        public static StringAtom m7236;
        
        public static StringAtom z117951;
        
        public static StringAtom z113651;
        
        public static StringAtom m45608;
        
        public static StringAtom z127097;
        
        public static StringAtom m10950;
        
        public static StringAtom z136439;
        
        public static StringAtom z135625;
        
        public static StringAtom m14668;
        
        public static StringAtom m20562;
        
        public static StringAtom z16351;
        
        public static StringAtom z126161;
        
        public static StringAtom m41860;
        
        public static StringAtom z16977;
        
        public static StringAtom z128535;
        
        public static StringAtom z124297;
        
        public static StringAtom m28820;
        
        public static StringAtom z141597;
        
        public static StringAtom z142229;
        
        public static StringAtom m34034;
        
        public static StringAtom z135969;
        
        public static StringAtom z115195;
        
        public static StringAtom z126529;
        
        public static StringAtom m12474;
        
        public static StringAtom z124915;
        
        public static StringAtom z17401;
        
        public static StringAtom z16987;
        
        public static StringAtom m1308;
        
        public static StringAtom m26220;
        
        public static StringAtom m14712;
        
        public static StringAtom m24252;
        
        public static StringAtom m12000;
        
        public static StringAtom m4488;
        
        public static StringAtom z125221;
        
        public static StringAtom z145289;
        
        public static StringAtom z148499;
        
        public static StringAtom m8190;
        
        public static StringAtom m24962;
        
        public static StringAtom m26444;
        
        public static StringAtom m49614;
        
        public static StringAtom z115905;
        
        public static StringAtom m25678;
        
        public static StringAtom m16616;
        
        public static StringAtom z146473;
        
        public static StringAtom m17800;
        
        public static StringAtom m46014;
        
        public static StringAtom m39318;
        
        public static StringAtom m41812;
        
        public static StringAtom m42618;
        
        public static StringAtom m7076;
        
        public static StringAtom m1312;
        
        public static StringAtom m1858;
        
        public static StringAtom m25974;
        
        public static StringAtom m41610;
        
        public static StringAtom m41046;
        
        public static StringAtom m11036;
        
        public static StringAtom m3710;
        
        public static StringAtom z16631;
        
        public static StringAtom m21950;
        
        public static StringAtom z145185;
        
        public static StringAtom m41502;
        
        public static StringAtom m1352;
        
        public static StringAtom m1998;
        
        public static StringAtom m48690;
        
        public static StringAtom m15970;
        
        public static StringAtom m18550;
        
        public static StringAtom m40950;
        
        public static StringAtom m7066;
        
        public static StringAtom z138615;
        
        public static StringAtom z129377;
        
        public static StringAtom m26772;
        
        public static StringAtom z126101;
        
        public static StringAtom z132367;
        
        public static StringAtom m41882;
        
        public static StringAtom z15181;
        
        public static StringAtom m17752;
        
        public static StringAtom z127857;
        
        public static StringAtom m1170;
        
        public static StringAtom z112095;
        
        public static StringAtom m26742;
        
        public static StringAtom z127679;
        
        public static StringAtom m7026;
        
        public static StringAtom m16210;
        
        public static StringAtom z13435;
        
        public static StringAtom z112243;
        
        public static StringAtom m5348;
        
        public static StringAtom z148543;
        
        public static StringAtom m47014;
        
        public static StringAtom z131067;
        
        public static StringAtom z133779;
        
        public static StringAtom m40924;
        
        public static StringAtom z13599;
        
        public static StringAtom m18536;
        
        public static StringAtom m25346;
        
        public static StringAtom m12606;
        
        public static StringAtom z127709;
        
        public static StringAtom z140965;
        
        public static StringAtom m17820;
        
        public static StringAtom z142579;
        
        public static StringAtom m15864;
        
        public static StringAtom z128019;
        
        public static StringAtom z127619;
        
        public static StringAtom m2416;
        
        public static StringAtom z114615;
        
        public static StringAtom z144197;
        
        public static StringAtom z124055;
        
        public static StringAtom z116671;
        
        public static StringAtom m15286;
        
        public static StringAtom m41664;
        
        public static StringAtom z110191;
        
        public static StringAtom m45416;
        
        public static StringAtom z125471;
        
        public static StringAtom z127491;
        
        public static StringAtom z16269;
        
        public static StringAtom m15564;
        
        public static StringAtom z118775;
        
        public static StringAtom z16501;
        
        public static StringAtom z147013;
        
        public static StringAtom m25560;
        
        public static StringAtom z127649;
        
        public static StringAtom z124531;
        
        public static StringAtom m14714;
        
        public static StringAtom z142605;
        
        public static StringAtom m28904;
        
        public static StringAtom m15440;
        
        public static StringAtom z143957;
        
        public static StringAtom m47072;
        
        public static StringAtom m25020;
        
        public static StringAtom z117753;
        
        public static StringAtom z117697;
        
        public static StringAtom m22740;
        
        public static StringAtom z113679;
        
        public static StringAtom z127955;
        
        public static StringAtom m49612;
        
        public static StringAtom z122307;
        
        public static StringAtom m34064;
        
        public static StringAtom z127325;
        
        public static StringAtom m47386;
        
        public static StringAtom z1113;
        
        public static StringAtom m22644;
        
        public static StringAtom z11277;
        
        public static StringAtom m17594;
        
        public static StringAtom z11309;
        
        public static StringAtom m45964;
        
        public static StringAtom m15580;
        
        public static StringAtom m27076;
        
        public static StringAtom m43984;
        
        public static StringAtom z112161;
        
        public static StringAtom z120703;
        
        public static StringAtom z12031;
        
        public static StringAtom z127579;
        
        public static StringAtom z148691;
        
        public static StringAtom m29328;
        
        public static StringAtom m36708;
        
        public static StringAtom m15352;
        
        public static StringAtom z129651;
        
        public static StringAtom m38730;
        
        public static StringAtom z125877;
        
        public static StringAtom m48356;
        
        public static StringAtom m12736;
        
        public static StringAtom z132141;
        
        public static StringAtom m22032;
        
        public static StringAtom m25232;
        
        public static IntegerAtom z116085;
        
        public static StringAtom m7542;
        
        public static StringAtom m11116;
        
        public static StringAtom z122631;
        
        public static StringAtom m14804;
        
        public static StringAtom z110233;
        
        public static StringAtom z147263;
        
        public static StringAtom z121747;
        
        public static StringAtom m5146;
        
        public static StringAtom z122279;
        
        public static StringAtom z126973;
        
        public static StringAtom z119547;
        
        public static StringAtom m19526;
        
        public static StringAtom m48674;
        
        public static StringAtom m7096;
        
        public static StringAtom m15026;
        
        public static StringAtom m19836;
        
        public static StringAtom m45622;
        
        public static StringAtom z118017;
        
        public static StringAtom m8062;
        
        public static StringAtom z144003;
        
        public static StringAtom z133249;
        
        public static StringAtom z118843;
        
        public static StringAtom m26850;
        
        public static StringAtom m45648;
        
        public static StringAtom m13930;
        
        public static StringAtom z130819;
        
        public static StringAtom z124701;
        
        public static StringAtom z13465;
        
        public static StringAtom m7086;
        
        public static StringAtom z148587;
        
        public static StringAtom m18052;
        
        public static StringAtom m45950;
        
        public static StringAtom m13900;
        
        public static StringAtom m7186;
        
        public static StringAtom z12331;
        
        public static StringAtom z110733;
        
        public static StringAtom m23008;
        
        public static StringAtom z130715;
        
        public static StringAtom z122485;
        
        public static StringAtom m7984;
        
        public static StringAtom z16715;
        
        public static StringAtom m7156;
        
        public static StringAtom m12792;
        
        public static StringAtom z146833;
        
        public static StringAtom z16887;
        
        public static StringAtom m32250;
        
        public static StringAtom z116075;
        
        public static StringAtom m12486;
        
        public static StringAtom z127729;
        
        public static StringAtom z127609;
        
        public static StringAtom z112257;
        
        public static IntegerAtom m13810;
        
        public static StringAtom z126021;
        
        public static StringAtom m26376;
        
        public static StringAtom m7146;
        
        public static StringAtom z143955;
        
        public static StringAtom z125917;
        
        public static StringAtom z141013;
        
        public static StringAtom m25260;
        
        public static StringAtom m38584;
        
        public static StringAtom m14124;
        
        public static StringAtom m28280;
        
        public static StringAtom z1581;
        
        public static StringAtom z118657;
        
        public static StringAtom z125807;
        
        public static StringAtom m22902;
        
        public static StringAtom z15281;
        
        public static StringAtom z126121;
        
        public static StringAtom z119489;
        
        public static StringAtom z133561;
        
        public static StringAtom z141797;
        
        public static StringAtom m24858;
        
        public static StringAtom z16967;
        
        public static StringAtom m18268;
        
        public static StringAtom z115117;
        
        public static StringAtom z19981;
        
        public static StringAtom m27266;
        
        public static StringAtom z125049;
        
        public static StringAtom m3668;
        
        public static StringAtom m3682;
        
        public static StringAtom m21946;
        
        public static StringAtom m45414;
        
        public static StringAtom z114713;
        
        public static StringAtom m24744;
        
        public static StringAtom m35866;
        
        public static StringAtom m13880;
        
        public static StringAtom m45768;
        
        public static StringAtom z134021;
        
        public static StringAtom m46546;
        
        public static StringAtom m25326;
        
        public static StringAtom z122321;
        
        public static StringAtom m12148;
        
        public static StringAtom m46446;
        
        public static StringAtom m8076;
        
        public static StringAtom m7176;
        
        public static StringAtom m41444;
        
        public static StringAtom m22620;
        
        public static StringAtom z124925;
        
        public static StringAtom m24868;
        
        public static StringAtom z14475;
        
        public static StringAtom z147073;
        
        public static StringAtom z1565;
        
        public static StringAtom m14526;
        
        public static StringAtom z1387;
        
        public static StringAtom z127539;
        
        public static StringAtom z116009;
        
        public static StringAtom m16380;
        
        public static StringAtom z125069;
        
        public static StringAtom z139411;
        
        public static StringAtom z127629;
        
        public static StringAtom m13950;
        
        public static StringAtom z15739;
        
        public static StringAtom z110675;
        
        public static StringAtom m39778;
        
        public static StringAtom m10720;
        
        public static StringAtom m45856;
        
        public static StringAtom z16065;
        
        public static StringAtom m5232;
        
        public static StringAtom z145663;
        
        public static StringAtom m3508;
        
        public static StringAtom m16330;
        
        public static StringAtom z110395;
        
        public static StringAtom m8094;
        
        public static StringAtom m45872;
        
        public static StringAtom m18022;
        
        public static StringAtom z129059;
        
        public static StringAtom m24578;
        
        public static StringAtom m12082;
        
        public static IntegerAtom z13131;
        
        public static StringAtom m14138;
        
        public static StringAtom m26762;
        
        public static IntegerAtom z13287;
        
        public static IntegerAtom m3210;
        
        public static StringAtom m10994;
        
        public static StringAtom z129511;
        
        public static IntegerAtom m3238;
        
        public static StringAtom z149615;
        
        public static StringAtom m29652;
        
        public static StringAtom z126199;
        
        public static IntegerAtom m3306;
        
        public static StringAtom z16725;
        
        public static StringAtom m37654;
        
        public static IntegerAtom m3160;
        
        public static IntegerAtom z13325;
        
        public static IntegerAtom z13335;
        
        public static StringAtom m24372;
        
        public static StringAtom m25106;
        
        public static StringAtom z137677;
        
        public static StringAtom z129375;
        
        public static StringAtom z136571;
        
        public static StringAtom z126397;
        
        public static StringAtom m25648;
        
        public static StringAtom m10656;
        
        public static StringAtom z127699;
        
        public static StringAtom m28844;
        
        public static StringAtom z138553;
        
        public static StringAtom z16067;
        
        public static StringAtom m26278;
        
        public static StringAtom m4818;
        
        public static StringAtom z125827;
        
        public static StringAtom m26510;
        
        public static StringAtom m10274;
        
        public static StringAtom z127689;
        
        public static StringAtom z126443;
        
        public static StringAtom z111971;
        
        public static StringAtom z126081;
        
        public static StringAtom m31122;
        
        public static StringAtom z113;
        
        public static StringAtom m88;
        
        public static StringAtom z127819;
        
        public static StringAtom z114909;
        
        public static StringAtom z127719;
        
        public static StringAtom z125491;
        
        public static StringAtom m24472;
        
        public static StringAtom m19254;
        
        public static StringAtom z127639;
        
        public static StringAtom m6268;
        
        public static StringAtom z127415;
        
        public static StringAtom m15516;
        
        public static StringAtom m33574;
        
        public static StringAtom z110275;
        
        public static IntegerAtom m3364;
        
        public static StringAtom z126897;
        
        public static StringAtom z138997;
        
        public static StringAtom m54;
        
        public static StringAtom m12052;
        
        public static StringAtom m10734;
        
        public static StringAtom z112327;
        
        public static StringAtom m4352;
        
        public static StringAtom z127021;
        
        public static StringAtom z11573;
        
        public static StringAtom m40862;
        
        public static StringAtom m27276;
        
        public static IntegerAtom z12899;
        
        public static StringAtom m12298;
        
        public static StringAtom m15182;
        
        public static StringAtom z115497;
        
        public static StringAtom m41358;
        
        public static StringAtom m12108;
        
        public static StringAtom z133017;
        
        public static StringAtom m27528;
        
        public static StringAtom m44044;
        
        public static StringAtom m15104;
        
        public static StringAtom m41056;
        
        public static StringAtom m43022;
        
        public static StringAtom z126589;
        
        public static StringAtom z127395;
        
        public static StringAtom z149123;
        
        public static StringAtom m16050;
        
        public static StringAtom z1371;
        
        public static StringAtom m45470;
        
        public static StringAtom m4228;
        
        public static StringAtom m32900;
        
        public static StringAtom z118655;
        
        public static StringAtom z141837;
        
        public static StringAtom z135617;
        
        public static StringAtom z117553;
        
        public static StringAtom z125867;
        
        public static StringAtom z110469;
        
        public static StringAtom z14865;
        
        public static StringAtom m41596;
        
        public static StringAtom z115785;
        
        public static StringAtom m10190;
        
        public static StringAtom m36196;
        
        public static StringAtom z112457;
        
        public static StringAtom z127201;
        
        public static StringAtom z119191;
        
        public static StringAtom z112721;
        
        public static StringAtom z134063;
        
        public static StringAtom m41314;
        
        public static StringAtom z114339;
        
        public static StringAtom m40966;
        
        public static StringAtom z16825;
        
        public static StringAtom m20588;
        
        public static StringAtom m46502;
        
        public static StringAtom m1802;
        
        public static StringAtom m13870;
        
        public static StringAtom z117457;
        
        public static StringAtom z123905;
        
        public static StringAtom m18424;
        
        public static StringAtom m11688;
        
        public static StringAtom m42374;
        
        public static StringAtom z128365;
        
        public static StringAtom m17642;
        
        public static StringAtom m42432;
        
        public static StringAtom z138537;
        
        public static StringAtom m14056;
        
        public static StringAtom m25242;
        
        public static StringAtom z124623;
        
        public static StringAtom m38760;
        
        public static StringAtom m14054;
        
        public static StringAtom m20420;
        
        public static StringAtom z139855;
        
        public static StringAtom m7036;
        
        public static StringAtom z16755;
        
        public static StringAtom m11898;
        
        public static StringAtom m3754;
        
        public static StringAtom m24002;
        
        public static StringAtom m19388;
        
        public static StringAtom z11653;
        
        public static StringAtom m12750;
        
        public static StringAtom z126171;
        
        public static StringAtom m39998;
        
        public static StringAtom m40892;
        
        public static StringAtom z12315;
        
        public static StringAtom z145415;
        
        public static StringAtom m17414;
        
        public static StringAtom z115799;
        
        public static StringAtom m10844;
        
        public static StringAtom m28020;
        
        public static StringAtom m41760;
        
        public static StringAtom m480;
        
        public static StringAtom m31074;
        
        public static StringAtom m45662;
        
        public static StringAtom z134787;
        
        public static StringAtom m27966;
        
        public static StringAtom m1830;
        
        public static StringAtom m41710;
        
        public static StringAtom m8172;
        
        public static StringAtom m17584;
        
        public static StringAtom m10926;
        
        public static StringAtom z122443;
        
        public static StringAtom z144043;
        
        public static StringAtom m41300;
        
        public static StringAtom z115945;
        
        public static StringAtom z14463;
        
        public static StringAtom m5318;
        
        public static StringAtom z125737;
        
        public static StringAtom m31874;
        
        public static StringAtom m27040;
        
        public static StringAtom m560;
        
        public static StringAtom m19500;
        
        public static StringAtom m22018;
        
        public static StringAtom z15377;
        
        public static StringAtom z123955;
        
        public static StringAtom z142345;
        
        public static StringAtom m15700;
        
        public static StringAtom z114191;
        
        public static StringAtom m47056;
        
        public static StringAtom z15283;
        
        public static StringAtom z114165;
        
        public static StringAtom m42138;
        
        public static StringAtom z120421;
        
        public static StringAtom m6888;
        
        public static StringAtom z1707;
        
        public static StringAtom m20680;
        
        public static StringAtom z126091;
        
        public static StringAtom m13920;
        
        public static StringAtom m10490;
        
        public static StringAtom z127669;
        
        public static StringAtom z122225;
        
        public static StringAtom z127917;
        
        public static StringAtom m1440;
        
        public static StringAtom z115479;
        
        public static StringAtom z145223;
        
        public static StringAtom z112109;
        
        public static StringAtom z112593;
        
        public static StringAtom z146431;
        
        public static StringAtom z115091;
        
        public static StringAtom m13820;
        
        public static StringAtom m25964;
        
        public static StringAtom m26210;
        
        public static StringAtom z132175;
        
        public static StringAtom m25166;
        
        public static StringAtom m16628;
        
        public static StringAtom m27180;
        
        public static StringAtom z126569;
        
        public static StringAtom z18593;
        
        public static StringAtom z11311;
        
        public static StringAtom m13744;
        
        public static StringAtom z127569;
        
        public static StringAtom z1691;
        
        public static StringAtom z111075;
        
        public static StringAtom m41344;
        
        public static StringAtom m25374;
        
        public static StringAtom m47832;
        
        public static StringAtom m34692;
        
        public static StringAtom m14690;
        
        public static StringAtom m19930;
        
        public static StringAtom m48678;
        
        public static StringAtom z11209;
        
        public static StringAtom z114399;
        
        public static StringAtom m22986;
        
        public static StringAtom m46114;
        
        public static StringAtom z14073;
        
        public static StringAtom z147843;
        
        public static StringAtom z129047;
        
        public static StringAtom z145221;
        
        public static StringAtom m15052;
        
        public static StringAtom z125039;
        
        public static StringAtom z18133;
        
        public static StringAtom z125297;
        
        public static StringAtom z127789;
        
        public static StringAtom z125857;
        
        public static StringAtom m13860;
        
        public static StringAtom z16705;
        
        public static StringAtom m24886;
        
        public static StringAtom z124933;
        
        public static StringAtom z115143;
        
        public static StringAtom z128155;
        
        public static StringAtom m15404;
        
        public static StringAtom m26936;
        
        public static StringAtom m16754;
        
        public static StringAtom z132323;
        
        public static StringAtom z119955;
        
        public static StringAtom m1898;
        
        public static StringAtom m32204;
        
        public static StringAtom z125211;
        
        public static StringAtom z125757;
        
        public static StringAtom z125897;
        
        public static StringAtom z11587;
        
        public static StringAtom m41286;
        
        public static StringAtom m41126;
        
        public static StringAtom m3724;
        
        public static StringAtom m5698;
        
        public static StringAtom m14650;
        
        public static StringAtom z115879;
        
        public static StringAtom z11751;
        
        public static StringAtom m45934;
        
        public static StringAtom z147015;
        
        public static StringAtom z122339;
        
        public static StringAtom m16602;
        
        public static StringAtom z11157;
        
        public static StringAtom m47976;
        
        public static StringAtom m38772;
        
        public static StringAtom m26658;
        
        public static StringAtom m22118;
        
        public static StringAtom z111381;
        
        public static StringAtom z126657;
        
        public static StringAtom z117763;
        
        public static StringAtom m48500;
        
        public static StringAtom z127365;
        
        public static StringAtom z119561;
        
        public static StringAtom z146547;
        
        public static StringAtom z127549;
        
        public static StringAtom z141681;
        
        public static StringAtom m10824;
        
        public static StringAtom m4866;
        
        public static StringAtom m27190;
        
        public static StringAtom m2364;
        
        public static StringAtom m38536;
        
        public static StringAtom z18093;
        
        public static StringAtom m42008;
        
        public static StringAtom m27086;
        
        public static StringAtom z11295;
        
        public static StringAtom m4062;
        
        public static StringAtom z127599;
        
        public static StringAtom z15349;
        
        public static StringAtom m46040;
        
        public static StringAtom m24268;
        
        public static StringAtom z122265;
        
        public static StringAtom m25580;
        
        public static StringAtom m1978;
        
        public static StringAtom z110219;
        
        public static StringAtom m7196;
        
        public static StringAtom z128945;
        
        public static StringAtom m13850;
        
        public static StringAtom m28030;
        
        public static StringAtom z112403;
        
        public static StringAtom m1412;
        
        public static StringAtom m42670;
        
        public static StringAtom z126425;
        
        public static StringAtom z140981;
        
        public static StringAtom z122739;
        
        public static StringAtom m1778;
        
        public static StringAtom z113799;
        
        public static StringAtom z141199;
        
        public static StringAtom z127473;
        
        public static StringAtom z16889;
        
        public static StringAtom z12213;
        
        public static StringAtom z16745;
        
        public static StringAtom m16810;
        
        public static StringAtom z129163;
        
        public static StringAtom z116221;
        
        public static StringAtom z11059;
        
        public static StringAtom z12333;
        
        public static StringAtom z137767;
        
        public static StringAtom z112389;
        
        public static StringAtom m42920;
        
        public static StringAtom z115013;
        
        public static StringAtom m21830;
        
        public static StringAtom z119389;
        
        public static StringAtom m384;
        
        public static StringAtom z133587;
        
        public static StringAtom m45486;
        
        public static StringAtom z146829;
        
        public static StringAtom m20776;
        
        public static StringAtom m46984;
        
        public static StringAtom m24952;
        
        public static StringAtom z117709;
        
        public static StringAtom z119181;
        
        public static StringAtom m4416;
        
        public static StringAtom m42656;
        
        public static StringAtom z112453;
        
        public static StringAtom z122903;
        
        public static StringAtom m11720;
        
        public static StringAtom m5250;
        
        public static StringAtom m1958;
        
        public static StringAtom m47102;
        
        public static StringAtom m42514;
        
        public static StringAtom z114791;
        
        public static StringAtom z119969;
        
        public static StringAtom z143971;
        
        public static StringAtom m21030;
        
        public static StringAtom z13639;
        
        public static StringAtom m10024;
        
        public static StringAtom z141139;
        
        public static StringAtom z116681;
        
        public static StringAtom m10428;
        
        public static StringAtom z124351;
        
        public static StringAtom m14856;
        
        public static StringAtom z130845;
        
        public static StringAtom m39196;
        
        public static StringAtom z16775;
        
        public static StringAtom z11323;
        
        public static StringAtom m37756;
        
        public static StringAtom z115221;
        
        public static StringAtom z145303;
        
        public static StringAtom m25434;
        
        public static StringAtom m19390;
        
        public static StringAtom m2490;
        
        public static StringAtom m14624;
        
        public static StringAtom m12708;
        
        public static StringAtom z133523;
        
        public static StringAtom m41552;
        
        public static StringAtom z132467;
        
        public static StringAtom m7430;
        
        public static StringAtom m32588;
        
        public static StringAtom m562;
        
        public static StringAtom m19548;
        
        public static StringAtom z142631;
        
        public static StringAtom z111899;
        
        public static StringAtom m13278;
        
        public static StringAtom m38700;
        
        public static StringAtom z127739;
        
        public static StringAtom m32110;
        
        public static StringAtom m41572;
        
        public static StringAtom z111027;
        
        public static StringAtom m43956;
        
        public static StringAtom m24716;
        
        public static StringAtom z127483;
        
        public static StringAtom m11912;
        
        public static StringAtom z141327;
        
        public static StringAtom z16795;
        
        public static StringAtom m26820;
        
        public static StringAtom m2042;
        
        public static StringAtom m41372;
        
        public static StringAtom z16545;
        
        public static StringAtom m1116;
        
        public static StringAtom z112067;
        
        public static StringAtom z124905;
        
        public static StringAtom m12578;
        
        public static StringAtom m47856;
        
        public static StringAtom z146101;
        
        public static StringAtom m5740;
        
        public static StringAtom m19418;
        
        public static StringAtom z124041;
        
        public static StringAtom m49190;
        
        public static StringAtom m14752;
        
        public static StringAtom m29790;
        
        public static StringAtom z11765;
        
        public static StringAtom m25982;
        
        public static StringAtom m25126;
        
        public static StringAtom z144195;
        
        public static StringAtom m41630;
        
        public static StringAtom z15329;
        
        public static StringAtom z114691;
        
        public static StringAtom m16592;
        
        public static StringAtom m42078;
        
        public static StringAtom z13653;
        
        public static StringAtom z127501;
        
        public static StringAtom z112081;
        
        public static StringAtom m41696;
        
        public static StringAtom m10774;
        
        public static StringAtom m47882;
        
        public static StringAtom z133701;
        
        public static StringAtom z125717;
        
        public static StringAtom m4164;
        
        public static StringAtom z1589;
        
        public static StringAtom m24772;
        
        public static StringAtom z16805;
        
        public static StringAtom m30806;
        
        public static StringAtom z111603;
        
        public static StringAtom z146533;
        
        public static StringAtom z126917;
        
        public static StringAtom z1557;
        
        public static StringAtom z122031;
        
        public static StringAtom z111003;
        
        public static StringAtom z127809;
        
        public static StringAtom z125087;
        
        public static StringAtom z16765;
        
        public static StringAtom z147121;
        
        public static StringAtom m8050;
        
        public static StringAtom m14312;
        
        public static StringAtom z138569;
        
        public static StringAtom m26782;
        
        public static StringAtom m20404;
        
        public static StringAtom m33230;
        
        public static StringAtom m26868;
        
        public static StringAtom m15130;
        
        public static StringAtom z144225;
        
        public static StringAtom z143049;
        
        public static StringAtom z127799;
        
        public static StringAtom z16947;
        
        public static StringAtom z126511;
        
        public static StringAtom z112313;
        
        public static StringAtom m25550;
        
        public static StringAtom m25530;
        
        public static StringAtom m12564;
        
        public static StringAtom m38660;
        
        public static StringAtom z128905;
        
        public static StringAtom z127837;
        
        public static StringAtom z127385;
        
        public static StringAtom z133453;
        
        public static StringAtom m28976;
        
        public static StringAtom z146461;
        
        public static StringAtom m26830;
        
        public static StringAtom z130683;
        
        public static StringAtom m26454;
        
        public static StringAtom m24676;
        
        public static StringAtom m25194;
        
        public static StringAtom z1275;
        
        public static StringAtom z127375;
        
        public static StringAtom m12176;
        
        public static StringAtom m304;
        
        public static StringAtom z115469;
        
        public static StringAtom m16320;
        
        public static StringAtom m27992;
        
        public static StringAtom z110479;
        
        public static StringAtom m33904;
        
        public static StringAtom m5254;
        
        public static StringAtom m14176;
        
        public static StringAtom z1153;
        
        public static StringAtom z120407;
        
        public static StringAtom m12284;
        
        public static StringAtom m10754;
        
        public static StringAtom m10914;
        
        public static StringAtom z141697;
        
        public static StringAtom m24878;
        
        public static StringAtom z12337;
        
        public static StringAtom m31886;
        
        public static StringAtom m3548;
        
        public static StringAtom m17936;
        
        public static StringAtom z129497;
        
        public static StringAtom z15249;
        
        public static StringAtom m44000;
        
        public static StringAtom z127945;
        
        public static StringAtom m2096;
        
        public static StringAtom m49222;
        
        public static StringAtom m48572;
        
        public static StringAtom m12818;
        
        public static StringAtom m44062;
        
        public static StringAtom z126071;
        
        public static StringAtom m25176;
        
        public static StringAtom z127029;
        
        public static StringAtom m14512;
        
        public static StringAtom m3480;
        
        public static StringAtom z131921;
        
        public static StringAtom m26318;
        
        public static StringAtom z125777;
        
        public static StringAtom m3494;
        
        public static StringAtom z117937;
        
        public static StringAtom z128279;
        
        public static StringAtom m15458;
        
        public static StringAtom m36694;
        
        public static StringAtom m40876;
        
        public static StringAtom m43032;
        
        public static StringAtom m26248;
        
        public static StringAtom m9960;
        
        public static StringAtom z114659;
        
        public static StringAtom z138603;
        
        public static StringAtom m15556;
        
        public static StringAtom m18652;
        
        public static StringAtom m5738;
        
        public static StringAtom z142239;
        
        public static StringAtom m74;
        
        public static StringAtom m2254;
        
        public static StringAtom m6040;
        
        public static StringAtom m15934;
        
        public static StringAtom m45502;
        
        public static StringAtom m15546;
        
        public static StringAtom z118355;
        
        public static StringAtom m25992;
        
        public static StringAtom z123917;
        
        public static StringAtom z126141;
        
        public static StringAtom m41472;
        
        public static StringAtom z145717;
        
        public static StringAtom z143921;
        
        public static StringAtom z141991;
        
        public static StringAtom z11199;
        
        public static StringAtom z141427;
        
        public static StringAtom z143999;
        
        public static StringAtom z124715;
        
        public static StringAtom z119749;
        
        /// <summary>
        /// The last declaration in the list. A new field added in the same pattern, public static
        /// and typed as one of the two atom types, would likewise start as null. It would likewise
        /// be shared by all code in the process that names it.
        /// </summary>
        public static StringAtom z142947;
    }
}
