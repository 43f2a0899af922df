/*
 * Maps an integer label to one evaluation step and returns the resulting Flowable. Most steps look
 * up bindings in the given environment by SymbolCatalog key and call them with apply; argument
 * lists are built by chaining cross with Compound.consFunc or Compound.appendFunc and ending in
 * Compound.nil. Steps that branch pass a Flowable through flatmap into ifinternalfunction objects
 * that hold a success label, a fail label, this object, env and globals, and each of those labels
 * is itself a case of this switch, so one label can lead on to others. A few steps assign bindings
 * with setVariable, so running them changes the environment that later lookups read. Several
 * groups of labels repeat the bodies of other groups under different numbers.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	public partial class ClosureDispatchAtom : ClosureAtom
	{
		/// <summary>
		/// Definition of method ifmethod
		/// Method: if sentence for the procedures
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts as null and the switch has no default, so a label that matches none of the
			// cases returns null rather than a value or an exception.
			Flowable valueToReturn = null;
			// Every case ends in break and none falls through, so the order of the blocks has no
			// effect. Wherever an ifinternalfunction is built in this switch, the success label is
			// even and the fail label is the odd number just below it, such as 3938 and 3937.
			switch (label)
			{
				// Calls z150987 once with a four-element argument list, in this order: the binding
				// of z150991, one computed value, then the bindings of m50906 and m50636.
				case 3949:
				{
					// The computed value comes from a pipeline read from the inside out: z150991
					// goes to m51000, that result to z150999, then to m50998, then to z150997,
					// each result wrapped as a one-element list for the next call. The z150997
					// result goes to MUtils.theexecuting together with a one-element Compound
					// holding SymbolCatalog.m50754, and what that returns is called with
					// Compound.nil as an empty argument list.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.z150987 ) ).apply(( env.lookupVariable( SymbolCatalog.z150991 ) ).cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , ( env.lookupVariable( SymbolCatalog.z150997 ) ).apply( ( env.lookupVariable( SymbolCatalog.m50998 ) ).apply( ( env.lookupVariable( SymbolCatalog.z150999 ) ).apply( ( env.lookupVariable( SymbolCatalog.m51000 ) ).apply( ( env.lookupVariable( SymbolCatalog.z150991 ) ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable(SymbolCatalog.m50906).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m50636).cross(Compound.consFunc, Compound.nil)) ) ), null, globals );break;
				}
				case 3950:
				{
					// Returns the current binding of z151001 as a value; unlike most cases it is
					// not called with apply.
					valueToReturn = env.lookupVariable( SymbolCatalog.z151001 );break;
				}
				// No ifinternalfunction built in this method names 3947 or 3948, so these two
				// constant bodies are reached only when ifmethod is given one of these labels
				// directly.
				case 3947:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3948:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3945:
				{
					// Two nested one-argument calls: z150991 is the only argument of z150995, and
					// that result is the only argument of m50994. The form
					// x.cross(Compound.consFunc, Compound.nil) is how one-element argument lists
					// are built throughout this method.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50994 ) ).apply(( env.lookupVariable( SymbolCatalog.z150995 ) ).apply(( env.lookupVariable( SymbolCatalog.z150991 ) ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3946:
				{
					// Reads Builtins.m50996 instead of an env binding, so the env argument has no
					// part in this result.
					valueToReturn = Builtins.m50996;break;
				}
				// Runs a single test and threads its Flowable through three ifinternalfunction
				// stages in turn. Each flatmap receives the output of the stage before it, not the
				// original test result, so the second and third stages decide on whatever
				// 3938/3937 and then 3940/3939 produced.
				case 3943:
				{
					// The test is z150719 called with [m50894(), m50638]. On the success label the
					// first stage yields FALSE (3938), and on the fail label it yields TRUE
					// (3937). The second stage either tests the binding of m50960 (3940) or yields
					// FALSE (3939), and the third stage reaches 3942 or 3941, both of which end in
					// a call to z150917.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50894 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3938/* Label of success branch */,
																														3937/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3940/* Label of success branch */,
 																														3939/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3942/* Label of success branch */,
 																														3941/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3944:
				{
					// Calls z150917 with an empty argument list and returns its result unchanged.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.z150917 ) ).apply( Compound.nil , null , globals );break;
				}
				case 3941:
				{
					// Read from the inside out: m50914() is passed to m50804; that result and
					// m50882 go to z150913; that result and z150907([Builtins.z150809]) go to
					// z150981; the result then passes alone through z150911 and finally z150917.
					// Case 3885 has the same nesting but uses m50912 where this case uses z150981,
					// and m50910 where this case uses z150917.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150917 ).apply(env.lookupVariable(SymbolCatalog.z150911).apply(env.lookupVariable(SymbolCatalog.z150981).apply(env.lookupVariable(SymbolCatalog.z150913).apply(env.lookupVariable(SymbolCatalog.m50804).apply(env.lookupVariable(SymbolCatalog.m50914).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m50882).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z150907).apply(Builtins.z150809.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals );break;
				}
				case 3942:
				{
					// Calls z150911 with no arguments and hands its result as the only argument to
					// z150917; case 3886 does the same with m50910 as the outer function.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.z150917 ) ).apply(( env.lookupVariable( SymbolCatalog.z150911 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3939:
				{
					// Fail outcome of the second stage of 3943, so the chain yields FALSE at this
					// point and the third stage branches on that value.
					valueToReturn = Globals.FALSE;break;
				}
				case 3940:
				{
					// The input to this branch is the current value of the m50960 binding itself,
					// not the result of a call. On the success label it yields FALSE (3936), and
					// on the fail label it yields TRUE (3935).
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50960 ) ).flatmap( new ifinternalfunction(
																														3936/* Label of success branch */,
																														3935/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3937:
				{
					// First-stage outcomes for 3943. A test that reaches the fail label turns into
					// TRUE and one that reaches success turns into FALSE before the second stage
					// sees it.
					valueToReturn = Globals.TRUE;break;
				}
				case 3938:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3935:
				{
					// Outcomes for the m50960 branch of 3940, following the same pattern: TRUE on
					// the fail label, FALSE on the success label.
					valueToReturn = Globals.TRUE;break;
				}
				case 3936:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3933:
				{
					// z150807 receives this.ExpandTail(env, globals), then Builtins.z150809, then
					// the z150637 binding attached through Compound.appendFunc instead of
					// Compound.consFunc. m50910 is then called with that result followed by
					// z150835([z150639, m50640]). Case 3889 builds the same shape with ExpandHead
					// and with z150917 as the outer function.
					valueToReturn = env.lookupVariable( SymbolCatalog.m50910 ).apply( env.lookupVariable( SymbolCatalog.z150807 ).apply( this.ExpandTail( env,  globals ).cross( Compound.consFunc , Builtins.z150809.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z150637).cross(Compound.appendFunc, Compound.nil)) ), null, globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150835 ).apply( env.lookupVariable( SymbolCatalog.z150639 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50640 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3934:
				{
					// Calls z150789 with no arguments; case 3890 has the identical body.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150789 ).apply( Compound.nil , null , globals );break;
				}
				case 3931:
				{
					// Returns the m50882 binding without calling it; 3877 does the same, and
					// 3932/3878 both return Builtins.z150901.
					valueToReturn = env.lookupVariable(SymbolCatalog.m50882);break;
				}
				case 3932:
				{
					valueToReturn = Builtins.z150901;break;
				}
				case 3929:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3930:
				{
					// m50902 is called with two arguments: the result of MUtils.theexecuting on
					// the m50754 Compound and the z150755 binding, called with no arguments; and
					// z150903 called with [Builtins.m50904]. Case 3876 repeats this exact
					// expression, and editing one does not affect the other.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50902 ) ).apply( MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , ( env.lookupVariable( SymbolCatalog.z150903 ) ).apply( ( Builtins.m50904 ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3927:
				{
					// Returns the z150893 binding as a value, while its partner 3928 calls z150751
					// with no arguments; 3873 and 3874 repeat both bodies.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150893 );break;
				}
				case 3928:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( Compound.nil , null , globals );break;
				}
				case 3925:
				{
					// Tests z150719 on [m50768(), z150633]. Success continues at 3924 and failure
					// at 3923, and 3923 starts another test chain of its own, so a failed test
					// here moves on to further tests instead of ending.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50768 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3924/* Label of success branch */,
																														3923/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3926:
				{
					// Returns z150633 unchanged.
					valueToReturn = env.lookupVariable(SymbolCatalog.z150633);break;
				}
				case 3923:
				{
					// Same z150719 call but with m50762() as the first argument. The three stages
					// go to 3914 (FALSE) or 3913 (TRUE); then to 3916, which calls m50764 with
					// [m50638], or 3915 (FALSE); then to 3918, another z150719 test using
					// z150763(), or 3917, which branches on the constant TRUE.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3914/* Label of success branch */,
																														3913/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3916/* Label of success branch */,
 																														3915/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3918/* Label of success branch */,
 																														3917/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3924:
				{
					// Repeats the 3923 test, but its result first goes through
					// GenericInternalFunction, built on this object with the number 38 and an
					// object array holding env and then globals, and only that output reaches the
					// 3922/3921 branch. Cases 3870 and 3804 are identical except that they pass 25
					// and 12, and they branch to their own labels.
					Flowable guardResult = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new GenericInternalFunction( this , 38 , new object[] { env, globals } ) /*Delayed call*/
										 );valueToReturn = guardResult.flatmap( new ifinternalfunction(
																														3922/* Label of success branch */,
																														3921/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3921:
				{
					// Fail outcome: the z150633 binding is returned as it is.
					valueToReturn = env.lookupVariable(SymbolCatalog.z150633);break;
				}
				case 3922:
				{
					// Success outcome: z150765 receives z150633 and z150751([m50762()]). Cases
					// 3868 and 3802 use the same expression, and 3816 uses it with m50760 in place
					// of z150633.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150765 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3919:
				{
					// 3919 and 3920 are not the target of any ifinternalfunction in this method.
					valueToReturn = Globals.TRUE;break;
				}
				case 3920:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3917:
				{
					// The branch input is the constant Globals.TRUE, cast to Sexp for flatmap, not
					// a computed test. Whether it reaches 3910 (the z150633 binding) or 3909
					// (FALSE) therefore depends only on how ifinternalfunction treats that
					// constant.
					valueToReturn = ( ( Sexp )( Globals.TRUE ) ).flatmap( new ifinternalfunction(
																														3910/* Label of success branch */,
																														3909/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3918:
				{
					// Third-stage test for 3923: z150719 on [z150763(), z150633]. Success returns
					// z150633 unchanged (3912), and failure goes to 3911, which calls z150751.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.z150763 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3912/* Label of success branch */,
																														3911/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3915:
				{
					// Second-stage outcomes for 3923: failure yields FALSE, and success calls
					// m50764 with the single argument m50638.
					valueToReturn = Globals.FALSE;break;
				}
				case 3916:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.m50764 ).apply( env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3913:
				{
					// First-stage outcomes for 3923: TRUE on the fail label and FALSE on the
					// success label.
					valueToReturn = Globals.TRUE;break;
				}
				case 3914:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3911:
				{
					// Calls z150751 with a two-element list: the z150633 binding first and the
					// result of m50762() second.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3912:
				{
					// Success outcome of 3918: returns z150633 without calling anything.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3909:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3910:
				{
					// Success outcome of the constant-TRUE branch of 3917, again the plain z150633
					// binding.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3907:
				{
					// 3907 returns the m50638 binding itself, and 3908 calls z150751 with the
					// result of m50894() as its only argument.
					valueToReturn = env.lookupVariable(SymbolCatalog.m50638);break;
				}
				case 3908:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50894 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3905:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3906:
				{
					// Tests z150719 on [m50894(), m50638], the same call that opens 3943 and 3887,
					// but with a single stage. The result is FALSE on the success label (3904) and
					// TRUE on the fail label (3903).
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50894 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3904/* Label of success branch */,
																														3903/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3903:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3904:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3901:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3902:
				{
					// Tests m50730 on [z150957, the result of MUtils.theexecuting on m50754 and
					// z150755 called with no arguments]. Success yields FALSE (3898) and failure
					// yields TRUE (3897). Case 3896 builds the same call without the flatmap and
					// returns its raw result, and 3848 and 3842 repeat the pair with m50888 in
					// place of z150957.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50730 ) ).apply( env.lookupVariable( SymbolCatalog.z150957 ).cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3898/* Label of success branch */,
																														3897/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3899:
				{
					// Constant pairs 3899/3900 and 3893/3894 are not named by any
					// ifinternalfunction in this method.
					valueToReturn = Globals.TRUE;break;
				}
				case 3900:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3897:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3898:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3895:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3896:
				{
					// Same m50730 call as 3902, returned directly with no branch, so callers of
					// this label get the test's own result instead of TRUE or FALSE.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50730 ) ).apply( env.lookupVariable( SymbolCatalog.z150957 ).cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3893:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3894:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3891:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3892:
				{
					// Calls z150863 with the m50860 binding and Builtins.m50864; case 3838 has the
					// identical body.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.z150863 ) ).apply( env.lookupVariable( SymbolCatalog.m50860 ).cross( Compound.consFunc , ( Builtins.m50864 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3889:
				{
					// Same construction as 3933, except that this.ExpandHead replaces ExpandTail
					// and z150917 replaces m50910 as the outer function. ExpandHead runs while the
					// argument list is being built, before either outer call.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150917 ).apply( env.lookupVariable( SymbolCatalog.z150807 ).apply( this.ExpandHead( env, globals ).cross( Compound.consFunc , Builtins.z150809.cross( Compound.consFunc , env.lookupVariable(SymbolCatalog.z150637).cross(Compound.appendFunc, Compound.nil) ) ), null, globals).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150835 ).apply( env.lookupVariable( SymbolCatalog.z150639 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50640 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3890:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150789 ).apply( Compound.nil , null , globals );break;
				}
				case 3887:
				{
					// Same opening test and the same three-stage shape as 3943. Stage one goes to
					// 3882 (FALSE) or 3881 (TRUE); stage two goes to 3884, which branches on the
					// m50892 binding, or 3883 (FALSE); stage three goes to 3886 or 3885, which
					// call m50910 where 3942 and 3941 call z150917.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50894 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3882/* Label of success branch */,
																														3881/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3884/* Label of success branch */,
 																														3883/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3886/* Label of success branch */,
 																														3885/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3888:
				{
					// Calls m50910 with no arguments.
					valueToReturn = env.lookupVariable( SymbolCatalog.m50910 ).apply( Compound.nil , null , globals );break;
				}
				case 3885:
				{
					// Mirrors 3941: m50914() goes to m50804; that result and m50882 go to z150913;
					// that result and z150907([Builtins.z150809]) go to m50912; then the value
					// passes through z150911 and finally m50910.
					valueToReturn = env.lookupVariable( SymbolCatalog.m50910 ).apply( env.lookupVariable( SymbolCatalog.z150911 ).apply( env.lookupVariable( SymbolCatalog.m50912 ).apply( env.lookupVariable( SymbolCatalog.z150913 ).apply( env.lookupVariable( SymbolCatalog.m50804 ).apply( env.lookupVariable( SymbolCatalog.m50914 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50882 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150907 ).apply( Builtins.z150809.cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3886:
				{
					// Calls z150911 with no arguments and passes its result alone to m50910.
					valueToReturn = env.lookupVariable( SymbolCatalog.m50910 ).apply( env.lookupVariable( SymbolCatalog.z150911 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3883:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3884:
				{
					// Branches on the current value of the m50892 binding: FALSE on success
					// (3880), TRUE on fail (3879).
					valueToReturn = env.lookupVariable( SymbolCatalog.m50892 ).flatmap( new ifinternalfunction(
																														3880/* Label of success branch */,
																														3879/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3881:
				{
					// First-stage outcomes for 3887: TRUE on the fail label, FALSE on the success
					// label.
					valueToReturn = Globals.TRUE;break;
				}
				case 3882:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3879:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3880:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3877:
				{
					// Labels 3878 through 3849 have the same bodies as 3932 through 3903, each
					// number 54 lower, so a change to one group's logic is not picked up by the
					// other. The only difference in the bodies is the GenericInternalFunction
					// number in 3870.
					valueToReturn = env.lookupVariable(SymbolCatalog.m50882);break;
				}
				case 3878:
				{
					valueToReturn = Builtins.z150901;break;
				}
				case 3875:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3876:
				{
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50902 ) ).apply( MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , ( env.lookupVariable( SymbolCatalog.z150903 ) ).apply( ( Builtins.m50904 ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3873:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150893 );break;
				}
				case 3874:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( Compound.nil , null , globals );break;
				}
				case 3871:
				{
					// Start of the copied group; this matches 3925, with success going to 3870 and
					// failure to 3869.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50768 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3870/* Label of success branch */,
																														3869/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3872:
				{
					valueToReturn = env.lookupVariable(SymbolCatalog.z150633);break;
				}
				case 3869:
				{
					// Matches 3923: a three-stage chain over z150719 on [m50762(), z150633], using
					// labels 3860 through 3863.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3860/* Label of success branch */,
																														3859/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3862/* Label of success branch */,
 																														3861/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3864/* Label of success branch */,
 																														3863/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3870:
				{
					// Matches 3924 except that GenericInternalFunction receives 25 instead of 38.
					Flowable guardResult = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new GenericInternalFunction( this , 25 , new object[] { env, globals } ) /*Delayed call*/
										 );valueToReturn = guardResult.flatmap( new ifinternalfunction(
																														3868/* Label of success branch */,
																														3867/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3867:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3868:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150765 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3865:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3866:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3863:
				{
					// Constant Globals.TRUE fed into the 3856/3855 branch, as in 3917.
					valueToReturn = ( ( Sexp )( Globals.TRUE ) ).flatmap( new ifinternalfunction(
																														3856/* Label of success branch */,
																														3855/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3864:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.z150763 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3858/* Label of success branch */,
																														3857/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3861:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3862:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.m50764 ).apply( env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3859:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3860:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3857:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3858:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3855:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3856:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3853:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.m50638 );break;
				}
				case 3854:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50894 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3851:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3852:
				{
					// Matches 3906: FALSE on success (3850) and TRUE on fail (3849).
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50894 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3850/* Label of success branch */,
																														3849/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3849:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3850:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3847:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3848:
				{
					// Like 3902, but the first argument of m50730 is the m50888 binding instead of
					// z150957. The outcomes are the same: FALSE on success (3844), TRUE on fail
					// (3843).
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50730 ) ).apply( env.lookupVariable( SymbolCatalog.m50888 ).cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3844/* Label of success branch */,
																														3843/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3845:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3846:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3843:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3844:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3841:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3842:
				{
					// The same m50730 call as 3848 returned without a branch, as 3896 does for
					// 3902.
					valueToReturn = ( env.lookupVariable( SymbolCatalog.m50730 ) ).apply( env.lookupVariable( SymbolCatalog.m50888 ).cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3839:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3840:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3837:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3838:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150863 ).apply( env.lookupVariable( SymbolCatalog.m50860 ).cross( Compound.consFunc , ( Builtins.m50864 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3835:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3836:
				{
					// MUtils.theexecuting is given a one-element Compound of m50844 and the
					// z150627 binding, and the result is called with no arguments. Case 3776 uses
					// the same z150627 binding with m50626 instead.
					valueToReturn = MUtils.theexecuting( new Compound( ( SymbolCatalog.m50844 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150627 ) ).apply( Compound.nil , null , globals );break;
				}
				case 3833:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3834:
				{
					// Returns the z150683 binding itself; 3774 has the same body.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150683 );break;
				}
				case 3831:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3832:
				{
					// Delegates the whole step to Run with the same env and globals; its return
					// value is passed back unchanged.
					valueToReturn = Run(env, globals);break;
				}
				case 3829:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3830:
				{
					// Calls z150841 with two arguments: m50842 applied to [m50632], and the
					// constant Globals.TRUE.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150841 ).apply( env.lookupVariable( SymbolCatalog.m50842 ).apply( env.lookupVariable( SymbolCatalog.m50632 ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Globals.TRUE.cross(Compound.consFunc, Compound.nil) ) , null , globals );break;
				}
				case 3827:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3828:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3825:
				{
					// Returns Compound.nil, the empty list, rather than a boolean.
					valueToReturn = Compound.nil;break;
				}
				case 3826:
				{
					// Replaces the binding of z150839 and returns whatever setVariable returns.
					// The new value is z150751 applied to the old z150839 value, joined through
					// Compound.appendFunc with one element: z150689 called on [m50690,
					// Builtins.z150691, MUtils.theexecuting(m50692 Compound, z150693)]. C#
					// evaluates the full argument before setVariable runs, so the old binding is
					// read first, and running this label twice builds on the first result.
					valueToReturn = env.setVariable( SymbolCatalog.z150839, env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150839 ).cross( Compound.appendFunc , env.lookupVariable( SymbolCatalog.z150689 ).apply( env.lookupVariable( SymbolCatalog.m50690 ).cross( Compound.consFunc , Builtins.z150691.cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50692 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150693 ) ).cross( Compound.consFunc , Compound.nil ) ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ) );break;
				}
				case 3823:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3824:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3821:
				{
					// Delegates to BuildRules with the same env and globals.
					valueToReturn = this.BuildRules(env, globals);break;
				}
				case 3822:
				{
					// Calls z150713 with m50760 followed by the m50634 binding, joined through
					// appendFunc with a two-element tail: a z150751 result and the m50710 binding.
					// That z150751 call receives a branch on z150715, evaluated inline as part of
					// the argument, joined with z150835([z150751(z150639 joined with z150725),
					// m50640]).
					valueToReturn = env.lookupVariable( SymbolCatalog.z150713 ).apply( env.lookupVariable( SymbolCatalog.m50760 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50634 ).cross( Compound.appendFunc , env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150715 ).flatmap( new ifinternalfunction(
																														3820/* Label of success branch */,
																														3819/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).cross( Compound.appendFunc , env.lookupVariable( SymbolCatalog.z150835 ).apply( env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150639 ).cross( Compound.appendFunc , env.lookupVariable( SymbolCatalog.z150725 ).cross( Compound.appendFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50640 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50710 ).cross( Compound.consFunc , Compound.nil ) ) ) ) , null , globals );break;
				}
				case 3819:
				{
					// Fail outcome of the inline z150715 branch: z150751 called with the single
					// result of z150789().
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150789 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3820:
				{
					// Success outcome of the inline z150715 branch: the z150637 binding unchanged.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150637 );break;
				}
				case 3817:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3818:
				{
					// Stores a new value in m50788 and returns what setVariable returns. z150807
					// is used twice. The inner call gets [ResolveGoal result, Builtins.z150809,
					// then z150637 joined through appendFunc]. The outer call gets
					// [Builtins.m50808, Builtins.z150809], with the inner result joined through
					// appendFunc. The outer result is then passed alone to z150751. ResolveGoal
					// runs while the argument is being built, before the assignment.
					valueToReturn = env.setVariable( SymbolCatalog.m50788, env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150807 ).apply( Builtins.m50808.cross( Compound.consFunc , Builtins.z150809.cross(Compound.consFunc, env.lookupVariable( SymbolCatalog.z150807 ).apply( ResolveGoal( env, globals ).cross( Compound.consFunc , Builtins.z150809.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z150637).cross(Compound.appendFunc, Compound.nil)) ), null, globals).cross(Compound.appendFunc, Compound.nil) ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ) );break;
				}
				case 3815:
				{
					valueToReturn = env.lookupVariable(SymbolCatalog.m50760);break;
				}
				case 3816:
				{
					// Same expression as 3922 but with m50760 as the first argument to z150765;
					// its partner 3815 returns m50760 unchanged.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150765 ).apply( env.lookupVariable( SymbolCatalog.m50760 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3813:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3814:
				{
					// Calls z150785 with the single result of MUtils.theexecuting on the m50754
					// Compound and z150755, itself called with no arguments.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150785 ).apply( MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3811:
				{
					// Calls z150751 with the m50638 binding, joined through appendFunc with the
					// result of z150761. z150761 receives the outcome of an inline branch on
					// z150719([m50720(), z150633]): on success the z150633 binding (3806), on
					// failure the 3805 test chain.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.appendFunc , env.lookupVariable( SymbolCatalog.z150761 ).apply( env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50720 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3806/* Label of success branch */,
																														3805/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.appendFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3812:
				{
					// Tests m50730 on [z150771([ResolveExecution result, m50636]),
					// Builtins.m50758]. ResolveExecution is called before the test every time this
					// label runs. Success calls z150751 with no arguments (3810); failure goes to
					// 3809.
					valueToReturn = env.lookupVariable( SymbolCatalog.m50730 ).apply( env.lookupVariable( SymbolCatalog.z150771 ).apply( this.ResolveExecution( env, globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50636 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Builtins.m50758.cross(Compound.consFunc, Compound.nil) ) , null , globals ).flatmap( new ifinternalfunction(
																														3810/* Label of success branch */,
																														3809/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3809:
				{
					// Calls z150751 with z150769() followed by an inline branch on
					// z150719([m50770(), z150633]), joined through appendFunc. That branch returns
					// z150633 on failure (3807) or a z150765 call on success (3808).
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150769 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50770 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3808/* Label of success branch */,
																														3807/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).cross( Compound.appendFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3810:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( Compound.nil , null , globals );break;
				}
				case 3807:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3808:
				{
					// Same form as 3922, with m50770 in place of m50762.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150765 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50770 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3805:
				{
					// Labels 3806 through 3789 repeat 3926 through 3909 with each number 120
					// lower. The only body difference is in 3804, which passes 12 to
					// GenericInternalFunction.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50768 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3804/* Label of success branch */,
																														3803/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3806:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3803:
				{
					// Matches 3923: a three-stage chain using labels 3793 through 3798.
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3794/* Label of success branch */,
																														3793/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3796/* Label of success branch */,
 																														3795/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 ).flatmap( new ifinternalfunction(
 																														3798/* Label of success branch */,
 																														3797/* Label of fail branch */,
 																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3804:
				{
					// Matches 3924, with 12 passed to GenericInternalFunction and branches to
					// 3802/3801.
					Flowable guardResult = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new GenericInternalFunction( this , 12 , new object[] { env, globals } ) /*Delayed call*/
										 );valueToReturn = guardResult.flatmap( new ifinternalfunction(
																														3802/* Label of success branch */,
																														3801/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3801:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3802:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150765 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3799:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3800:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3797:
				{
					// Constant Globals.TRUE fed into the 3790/3789 branch, as in 3917.
					valueToReturn = ( ( Sexp )( Globals.TRUE ) ).flatmap( new ifinternalfunction(
																														3790/* Label of success branch */,
																														3789/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3798:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150719 ).apply( env.lookupVariable( SymbolCatalog.z150763 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).flatmap( new ifinternalfunction(
																														3792/* Label of success branch */,
																														3791/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3795:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3796:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.m50764 ).apply( env.lookupVariable( SymbolCatalog.m50638 ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3793:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3794:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3791:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150751 ).apply( env.lookupVariable( SymbolCatalog.z150633 ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.m50762 ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals );break;
				}
				case 3792:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3789:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3790:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150633 );break;
				}
				case 3787:
				{
					// Tests m50730 on the current m50752 binding and Builtins.m50758. Success
					// reassigns m50752 (3786), and failure returns Compound.nil (3785) without
					// changing anything.
					valueToReturn = env.lookupVariable( SymbolCatalog.m50730 ).apply( env.lookupVariable( SymbolCatalog.m50752 ).cross( Compound.consFunc , Builtins.m50758.cross(Compound.consFunc, Compound.nil) ) , null , globals ).flatmap( new ifinternalfunction(
																														3786/* Label of success branch */,
																														3785/* Label of fail branch */,
																														this/*Label provider object*/, env,  globals)
 );break;
				}
				case 3788:
				{
					// Assigns m50752 the result of z150753 on two arguments:
					// MUtils.theexecuting(m50754 Compound, z150755) called with no arguments, and
					// z150689([Builtins.z150759, MUtils.theexecuting(m50692 Compound, z150693)]).
					// 3786 differs only in using Builtins.z150757. After either assignment, a
					// later run of 3787 tests the new value.
					valueToReturn = env.setVariable( SymbolCatalog.m50752, env.lookupVariable( SymbolCatalog.z150753 ).apply( MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150689 ).apply( Builtins.z150759.cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50692 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150693 ) ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ) );break;
				}
				case 3785:
				{
					valueToReturn = Compound.nil;break;
				}
				case 3786:
				{
					// Success outcome of 3787. The value stored is built before setVariable is
					// called, so the test in 3787 sees the old binding and only later lookups see
					// this one.
					valueToReturn = env.setVariable( SymbolCatalog.m50752, env.lookupVariable( SymbolCatalog.z150753 ).apply( MUtils.theexecuting( new Compound( ( SymbolCatalog.m50754 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150755 ) ).apply( Compound.nil , null , globals ).cross( Compound.consFunc , env.lookupVariable( SymbolCatalog.z150689 ).apply( Builtins.z150757.cross( Compound.consFunc , MUtils.theexecuting( new Compound( ( SymbolCatalog.m50692 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150693 ) ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ).cross( Compound.consFunc , Compound.nil ) ) , null , globals ) );break;
				}
				case 3783:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3784:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3781:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3782:
				{
					// MUtils.theexecuting pairs a one-element Compound of m50700 with the z150701
					// binding, and the result is called with the single argument
					// m50702([z150703]).
					valueToReturn = MUtils.theexecuting( new Compound( ( SymbolCatalog.m50700 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150701 ) ).apply( env.lookupVariable( SymbolCatalog.m50702 ).apply( env.lookupVariable( SymbolCatalog.z150703 ).cross( Compound.consFunc , Compound.nil ) , null , globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3779:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3780:
				{
					// The MUtils.theexecuting result for m50704 and z150705 is returned as is;
					// unlike the other uses of theexecuting in this method, it is not followed by
					// apply.
					valueToReturn = MUtils.theexecuting( new Compound( ( SymbolCatalog.m50704 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150705 ) );break;
				}
				case 3777:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3778:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3775:
				{
					valueToReturn = Globals.TRUE;break;
				}
				case 3776:
				{
					// MatchQuotedTemplate runs first, and its result becomes the only argument to
					// MUtils.theexecuting(m50626 Compound, z150627).
					valueToReturn = MUtils.theexecuting( new Compound( ( SymbolCatalog.m50626 ) , Compound.nil ) , env.lookupVariable( SymbolCatalog.z150627 ) ).apply( this.MatchQuotedTemplate( env, globals ).cross( Compound.consFunc , Compound.nil ) , null , globals );break;
				}
				case 3773:
				{
					valueToReturn = Globals.FALSE;break;
				}
				case 3774:
				{
					valueToReturn = env.lookupVariable( SymbolCatalog.z150683 );break;
				}
			}
			// Whatever the chosen case stored is returned as is: null for an unknown label,
			// otherwise a constant, a binding, a call result or a flatmap chain.
			return valueToReturn;
		}
	}
}
