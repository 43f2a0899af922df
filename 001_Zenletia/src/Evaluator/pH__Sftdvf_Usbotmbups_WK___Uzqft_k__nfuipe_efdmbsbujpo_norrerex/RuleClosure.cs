/*
 * Evaluates one numbered step of a rule closure: ifmethod picks the expression for a label,
 * evaluates it against the given Environment and Globals, and returns the resulting Flowable. A
 * case that makes a decision passes its value through flatmap into an ifinternalfunction that
 * holds two more labels of this same switch. That spreads each decision tree over many small cases
 * instead of nesting it. Several branches write Result, NewMods or NewResultantType back into env
 * with setVariable, so later steps that read those variables see whichever branch ran last. The
 * cases assemble segments of markers and keywords, such as override, shadow and virtual modifiers,
 * renamed names and a wrapped entry-method block.
 */
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	public partial class RuleClosure:ClosureAtom {
		/// <summary>
		/// Argument lists are built by crossing values onto Compound.nil. consFunc adds a value as
		/// one element, while appendFunc splices a list's elements in, so a list variable crossed
		/// with appendFunc becomes several arguments. lookupVariable(X).apply(args, null, globals)
		/// calls the function bound to X in env. Applying X to Compound.nil calls it with no
		/// arguments, which is how values such as VoidKeyword() or OverrideMarker() are obtained.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			// Stays null when label matches no case, so an unknown label returns null rather than
			// throwing.
			Flowable result = null;
			// Labels come in adjacent pairs. In every ifinternalfunction below, the first, even
			// label is the branch that carries the work on and the second, odd label is the
			// fallback, as 1050/1049 and 1038/1037 show. Pairs whose labels are just FALSE then
			// TRUE, such as 1028/1027, turn the preceding test into its negation.
			switch(label) {
				// 1061 yields the empty list, the counterpart of 1062's rewrite of Result.
				case 1061:
					result = Compound.nil;
					break;
				case 1062:
					// Rewrites Result in two passes. ReplaceComponentsDisposeCall runs first on
					// the current Result, and its output feeds ReplaceBaseDisposeCall. The final
					// value is stored back into Result, so whatever an earlier branch left in
					// Result is what gets rewritten.
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.ReplaceBaseDisposeCall).apply(env.lookupVariable(TranslationSymbols.ReplaceComponentsDisposeCall).apply(env.lookupVariable(TranslationSymbols.Result).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 1059:
					result = Globals.FALSE;
					break;
				case 1060:
					// Sends GetHandle to the object in CurrentClassRef through MUtils.theexecuting
					// and calls the returned function with no arguments. It then passes that
					// handle and ComComponentHandle, in that order, to InheritsCheck.
					result = env.lookupVariable(TranslationSymbols.InheritsCheck).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ComComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1057:
					result = Globals.TRUE;
					break;
				case 1058:
					result = EvaluateAssertion(env, globals);
					break;
				case 1055:
					result = Globals.FALSE;
					break;
				case 1056:
					// Tests Params with IsEmptySegment; 1055 is its FALSE side.
					result = env.lookupVariable(TranslationSymbols.IsEmptySegment).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 1053:
					// Three-step cascade. EvaluateMethodKind is negated by 1028/1027, and only a
					// true outcome moves on to the accessor test in 1030; otherwise the step gives
					// FALSE. The value of that step then picks between an empty TempBlockMarker()
					// in 1032 and the property-check cascade in 1031.
					result = EvaluateMethodKind(env, globals).flatmap(new ifinternalfunction(1028, 1027, this, env, globals)).flatmap(new ifinternalfunction(1030, 1029, this, env, globals)).flatmap(new ifinternalfunction(1032, 1031, this, env, globals));
					break;
				case 1054:
					// Builds one TempBlockMarker holding two items: a ConstantExpressionMarker
					// around STAThreadAttribute and a MethodMarker. The MethodMarker gets, in
					// order, EntryName, the elements of NewResultantType, an ArgsMarker over the
					// elements of Arrow(Params), the elements of the flattened ResultantBody, the
					// elements of NewMods, and an EmbeddedCommentsMarker around an empty
					// Segment(). Because of the splices, a multi-element type or modifier list
					// adds several arguments rather than one nested list.
					result = env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(env.lookupVariable(TranslationSymbols.ConstantExpressionMarker).apply(SharedAtoms.STAThreadAttribute.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MethodMarker).apply(SharedAtoms.EntryName.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewResultantType).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.ArgsMarker).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1051:
					result = Globals.FALSE;
					break;
				case 1052:
					// Conjunction whose fallback labels are all FALSE. The tests run in order:
					// EvaluateRuleSet, then EvaluateQuery (1050), then PublicKeyword() in
					// Modifiers (1038), then StaticKeyword() in Modifiers (1034), then ReturnType
					// equal to VoidKeyword() (1036). A failed test makes every later pair take its
					// FALSE side. For example, a public method that is not static gets FALSE from
					// 1034, which then routes to 1035.
					result = EvaluateRuleSet(env, globals).flatmap(new ifinternalfunction(1050, 1049, this, env, globals));
					break;
				case 1049:
					result = Globals.FALSE;
					break;
				case 1050:
					result = EvaluateQuery(env, globals).flatmap(new ifinternalfunction(1038, 1037, this, env, globals));
					break;
				case 1047:
					// Compares CurrentClassName with MainModuleName through EqualPredicate; 1048
					// runs ForceRuleSolutions instead.
					result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MainModuleName).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1048:
					result = ForceRuleSolutions(env, globals);
					break;
				case 1045:
					result = Globals.FALSE;
					break;
				case 1046:
					// True only when both tests fail. InsideInterface is negated by 1042/1041, and
					// only a true result reaches 1044. 1044 negates "SegmentLength of
					// InnerClassStack is GreaterThan One" through 1040/1039. An interface member,
					// or a stack longer than One, yields FALSE.
					result = env.lookupVariable(TranslationSymbols.InsideInterface).flatmap(new ifinternalfunction(1042, 1041, this, env, globals)).flatmap(new ifinternalfunction(1044, 1043, this, env, globals));
					break;
				case 1043:
					result = Globals.FALSE;
					break;
				case 1044:
					result = env.lookupVariable(TranslationSymbols.GreaterThan).apply(env.lookupVariable(TranslationSymbols.SegmentLength).apply(env.lookupVariable(TranslationSymbols.InnerClassStack).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, SharedAtoms.One.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1040, 1039, this, env, globals));
					break;
				case 1041:
					result = Globals.TRUE;
					break;
				case 1042:
					result = Globals.FALSE;
					break;
				case 1039:
					result = Globals.TRUE;
					break;
				case 1040:
					result = Globals.FALSE;
					break;
				case 1037:
					result = Globals.FALSE;
					break;
				case 1038:
					// The static test in 1034 runs only when PublicKeyword() is in Modifiers, and
					// the void-return test in 1036 runs only when the static test also passed.
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.PublicKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1034, 1033, this, env, globals)).flatmap(new ifinternalfunction(1036, 1035, this, env, globals));
					break;
				case 1035:
					result = Globals.FALSE;
					break;
				case 1036:
					result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.VoidKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1033:
					result = Globals.FALSE;
					break;
				case 1034:
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.StaticKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 1031:
					// EvaluatePropertyCheck is negated by 1016/1015, and only then does 1018 run
					// the conditional test and the add/remove catch. A true value from that step
					// gives an empty TempBlockMarker() in 1020; otherwise 1019 goes on to
					// RunRuleBody.
					result = EvaluatePropertyCheck(env, globals).flatmap(new ifinternalfunction(1016, 1015, this, env, globals)).flatmap(new ifinternalfunction(1018, 1017, this, env, globals)).flatmap(new ifinternalfunction(1020, 1019, this, env, globals));
					break;
				case 1032:
					result = env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(Compound.nil, null, globals);
					break;
				case 1029:
					result = Globals.FALSE;
					break;
				case 1030:
					// Negates EvaluateAccessorCheck through 1024/1023, so CatchSetGetIsMethods in
					// 1026 runs only when the accessor check fails; otherwise the result is FALSE.
					result = EvaluateAccessorCheck(env, globals).flatmap(new ifinternalfunction(1024, 1023, this, env, globals)).flatmap(new ifinternalfunction(1026, 1025, this, env, globals));
					break;
				case 1027:
					result = Globals.TRUE;
					break;
				case 1028:
					result = Globals.FALSE;
					break;
				case 1025:
					result = Globals.FALSE;
					break;
				case 1026:
					// Calls CatchSetGetIsMethods with nine arguments in a fixed order: NewName,
					// NewMods, NewResultantType, NewParams, Params, ResultantBody, and the
					// override part chosen by 1022/1021. Then comes one Segment of the header
					// comments followed by the spliced elements of GetComParameter(ComParameters)
					// and BuildComParameterSegment, and last the footer comments. Unlike 1014, the
					// header comments are folded into that Segment rather than passed on their
					// own.
					result = env.lookupVariable(TranslationSymbols.CatchSetGetIsMethods).apply(env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewResultantType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewParams).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.OverridesKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1022, 1021, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.GetComParameter).apply(env.lookupVariable(TranslationSymbols.ComParameters).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, BuildComParameterSegment(env, globals).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))))))), null, globals);
					break;
				case 1023:
					result = Globals.TRUE;
					break;
				case 1024:
					result = Globals.FALSE;
					break;
				// When Modifiers contains OverridesKeyword(), 1022 gives a Segment holding
				// OverrideMarker(); otherwise 1021 uses GetOverridedModifier().
				case 1021:
					result = env.lookupVariable(TranslationSymbols.GetOverridedModifier).apply(Compound.nil, null, globals);
					break;
				case 1022:
					result = env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.OverrideMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 1019:
					// Feeds the constant TRUE into the 1008/1007 pair, so RunRuleBody in 1008 is
					// the branch taken and the FALSE in 1007 is never reached from here.
					result = Globals.TRUE.flatmap(new ifinternalfunction(1008, 1007, this, env, globals));
					break;
				case 1020:
					result = env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(Compound.nil, null, globals);
					break;
				case 1017:
					result = Globals.FALSE;
					break;
				case 1018:
					// Negates EvaluateConditional through 1012/1011. When the conditional test was
					// false, the chain continues to CatchAddRemoveMethods in 1014; otherwise it
					// gives FALSE.
					result = EvaluateConditional(env, globals).flatmap(new ifinternalfunction(1012, 1011, this, env, globals)).flatmap(new ifinternalfunction(1014, 1013, this, env, globals));
					break;
				case 1015:
					result = Globals.TRUE;
					break;
				case 1016:
					result = Globals.FALSE;
					break;
				case 1013:
					result = Globals.FALSE;
					break;
				case 1014:
					// Passes seven arguments: NewName, Params, NewMods, ResultantBody, the
					// override part from 1010/1009, and then the header and footer comments as two
					// separate arguments. 1010/1009 make the same choice as 1022/1021. Params
					// comes before NewMods here, the reverse of the order in 1026.
					result = env.lookupVariable(TranslationSymbols.CatchAddRemoveMethods).apply(env.lookupVariable(TranslationSymbols.NewName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ResultantBody).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.OverridesKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1010, 1009, this, env, globals)).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))))), null, globals);
					break;
				case 1011:
					result = Globals.TRUE;
					break;
				case 1012:
					result = Globals.FALSE;
					break;
				case 1009:
					result = env.lookupVariable(TranslationSymbols.GetOverridedModifier).apply(Compound.nil, null, globals);
					break;
				case 1010:
					result = env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.OverrideMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 1007:
					result = Globals.FALSE;
					break;
				case 1008:
					result = RunRuleBody(env, globals);
					break;
				case 1005:
					// 1005 returns OverridedModifier as bound in env; 1006 returns an empty
					// Segment().
					result = env.lookupVariable(TranslationSymbols.OverridedModifier);
					break;
				case 1006:
					result = env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals);
					break;
				case 1003:
					result = env.lookupVariable(TranslationSymbols.NewMods);
					break;
				case 1004:
					// Gets the method handle for the name from EvaluateOrMatch together with
					// Params, and compares it with SharedAtoms.Zero. If they are equal, 1002 gives
					// an empty Segment(); otherwise 1001 builds the modifier segment.
					result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(EvaluateOrMatch(env, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, SharedAtoms.Zero.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1002, 1001, this, env, globals));
					break;
				case 1001:
					// Builds a Segment that starts with NewModifierMarker(), followed by the
					// elements of a modifier list. When NewMods includes InternalMarker(), that
					// list comes from 1000, which passes NewMods and Segment(InternalMarker()) to
					// SegmentMinus. Otherwise 999 uses NewMods unchanged.
					result = env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.NewModifierMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.InternalMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1000, 999, this, env, globals)).cross(Compound.appendFunc, Compound.nil)), null, globals);
					break;
				case 1002:
					result = env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals);
					break;
				case 999:
					result = env.lookupVariable(TranslationSymbols.NewMods);
					break;
				case 1000:
					result = env.lookupVariable(TranslationSymbols.SegmentMinus).apply(env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.InternalMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 997:
					// FlattenResultantBody is spliced, so its elements become the arguments of
					// MapBodyTransFunction. The mapped body and Modifiers then go to
					// ChangeIfSynchronized. 998 returns FlattenResultantBody untouched.
					result = env.lookupVariable(TranslationSymbols.ChangeIfSynchronized).apply(env.lookupVariable(TranslationSymbols.MapBodyTransFunction).apply(env.lookupVariable(TranslationSymbols.FlattenResultantBody).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 998:
					result = env.lookupVariable(TranslationSymbols.FlattenResultantBody);
					break;
				case 995:
					result = Globals.TRUE;
					break;
				case 996:
					// Stores ExecuteRule's value as the new NewMods, replacing the list that every
					// later step reading NewMods will see; 995 just yields TRUE.
					result = env.setVariable(TranslationSymbols.NewMods, ExecuteRule(env, globals));
					break;
				case 993:
					// Both branches wrap a list's elements in ArgsMarker. 993 uses NewParams
					// directly, while 994 first passes NewParams through SetComParams.
					result = env.lookupVariable(TranslationSymbols.ArgsMarker).apply(env.lookupVariable(TranslationSymbols.NewParams).cross(Compound.appendFunc, Compound.nil), null, globals);
					break;
				case 994:
					result = env.lookupVariable(TranslationSymbols.ArgsMarker).apply(env.lookupVariable(TranslationSymbols.SetComParams).apply(env.lookupVariable(TranslationSymbols.NewParams).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
					break;
				case 991:
					result = Globals.TRUE;
					break;
				case 992:
					result = Globals.FALSE;
					break;
				case 989:
					// 989 returns MethodName and 990 returns ConstructorName, each as bound in
					// env.
					result = env.lookupVariable(TranslationSymbols.MethodName);
					break;
				case 990:
					result = env.lookupVariable(TranslationSymbols.ConstructorName);
					break;
				case 987:
					result = env.lookupVariable(TranslationSymbols.NewName);
					break;
				case 988:
					// 987 keeps NewName; 988 computes a replacement with ExecuteMatchRule.
					result = ExecuteMatchRule(env, globals);
					break;
				case 985:
					result = Globals.TRUE;
					break;
				case 986:
					result = Globals.FALSE;
					break;
				case 983:
					result = Globals.FALSE;
					break;
				case 984:
					// Takes the first element of Params, resolves its type with GetTypeSymbol, and
					// sends GetHandle to that type. InheritsCheck then tests the handle against
					// ComEventHandle. 983 is the FALSE side.
					result = env.lookupVariable(TranslationSymbols.InheritsCheck).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle, Compound.nil), env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentFirst).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ComEventHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 981:
					result = Globals.FALSE;
					break;
				case 982:
					// Compares Letter1 with SharedAtoms.Int65 using GreaterOrEqual. The same test
					// appears at 978 and 974, each paired with FALSE.
					result = env.lookupVariable(TranslationSymbols.GreaterOrEqual).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Compound.consFunc, SharedAtoms.Int65.cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 979:
					result = env.lookupVariable(TranslationSymbols.NewName);
					break;
				case 980:
					// Builds a new name. Letter1 and the spliced ConcatRestLetters form one
					// Segment, and MapSegment applies a fresh RuleClosure with label 5, made from
					// the current env and globals, to it. The mapped elements are spliced into
					// StringSymbol, and StringAppend puts SharedAtoms.ResetName in front. 979
					// keeps NewName instead.
					result = env.lookupVariable(TranslationSymbols.StringAppend).apply(SharedAtoms.ResetName.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.MapSegment).apply(new RuleClosure(5, env, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConcatRestLetters).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 977:
					result = Globals.FALSE;
					break;
				case 978:
					result = env.lookupVariable(TranslationSymbols.GreaterOrEqual).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Compound.consFunc, SharedAtoms.Int65.cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 975:
					result = env.lookupVariable(TranslationSymbols.NewName);
					break;
				case 976:
					// Same construction as 980, but with SharedAtoms.ShouldSerializePrefix as the
					// prefix and a RuleClosure with label 4 as the mapping function.
					result = env.lookupVariable(TranslationSymbols.StringAppend).apply(SharedAtoms.ShouldSerializePrefix.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.MapSegment).apply(new RuleClosure(4, env, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConcatRestLetters).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 973:
					result = Globals.FALSE;
					break;
				case 974:
					result = env.lookupVariable(TranslationSymbols.GreaterOrEqual).apply(env.lookupVariable(TranslationSymbols.Letter1).cross(Compound.consFunc, SharedAtoms.Int65.cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 971:
					// Three-way cascade on NewMods. SynchronizedMarker() together with
					// SharedMarker() runs EvaluateAppendRule in 968. Otherwise 967 checks for
					// SynchronizedMarker() together with StaticMarker() and runs
					// EvaluateAlternateRule in 964. Failing that, 963 runs EvaluateSplitRule if
					// SynchronizedMarker() is present, or yields nil. For example, NewMods
					// containing SynchronizedMarker alone fails 966 and 962 and ends in
					// EvaluateSplitRule.
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(966, 965, this, env, globals)).flatmap(new ifinternalfunction(968, 967, this, env, globals));
					break;
				case 972:
					result = ExecuteAndStoreResults(env, globals);
					break;
				case 969:
					result = Globals.FALSE;
					break;
				// Tests whether NewMods includes ExternMarker(); 969 is its FALSE side.
				case 970:
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.ExternMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 967:
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(962, 961, this, env, globals)).flatmap(new ifinternalfunction(964, 963, this, env, globals));
					break;
				case 968:
					result = EvaluateAppendRule(env, globals);
					break;
				case 965:
					result = Globals.FALSE;
					break;
				case 966:
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.SharedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 963:
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.SynchronizedMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(960, 959, this, env, globals));
					break;
				case 964:
					result = EvaluateAlternateRule(env, globals);
					break;
				case 961:
					result = Globals.FALSE;
					break;
				case 962:
					result = env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.StaticMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NewMods).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 959:
					result = Compound.nil;
					break;
				case 960:
					result = EvaluateSplitRule(env, globals);
					break;
				case 957:
					result = Globals.TRUE;
					break;
				case 958:
					// Overwrites NewResultantType with the value of ConstructorMarker(); 957
					// yields TRUE.
					result = env.setVariable(TranslationSymbols.NewResultantType, env.lookupVariable(TranslationSymbols.ConstructorMarker).apply(Compound.nil, null, globals));
					break;
				case 955:
					result = Globals.FALSE;
					break;
				case 956:
					// The outcome of AdjoinBoundFrame is negated through 954/953.
					result = AdjoinBoundFrame(env, globals).flatmap(new ifinternalfunction(954, 953, this, env, globals));
					break;
				case 953:
					result = Globals.TRUE;
					break;
				case 954:
					result = Globals.FALSE;
					break;
				case 951:
					// Chooses the modifier stored in Result. A ReturnType equal to
					// ConstructorKeyword() stores an empty Segment() through 946; any other return
					// type goes on to the override tests in 945.
					result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.ConstructorKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(946, 945, this, env, globals));
					break;
				case 952:
					// Compares InterfaceName with SharedAtoms.EmptyString and negates the result
					// through 948/947. When they differ, 950 stores
					// Segment(Arrow(ShadowsKeyword(), MethodSymbol)) into Result; otherwise 949
					// yields nil and Result is left as it was.
					result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.InterfaceName).cross(Compound.consFunc, SharedAtoms.EmptyString.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(948, 947, this, env, globals)).flatmap(new ifinternalfunction(950, 949, this, env, globals));
					break;
				case 949:
					result = Compound.nil;
					break;
				case 950:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.ShadowsKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, TranslationSymbols.MethodSymbol.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 947:
					result = Globals.TRUE;
					break;
				case 948:
					result = Globals.FALSE;
					break;
				case 945:
					// Looks up the handle for NameSymbol with Params and asks IsOverrided. Only an
					// overridden method reaches 942. The value that comes out then picks 944 for
					// shadows or overrides, or 943 for the final and virtual checks, so a method
					// that is not overridden goes to 943.
					result = env.lookupVariable(TranslationSymbols.IsOverrided).apply(env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(942, 941, this, env, globals)).flatmap(new ifinternalfunction(944, 943, this, env, globals));
					break;
				case 946:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals));
					break;
				case 943:
					// If EvaluateFinalCheck is true, an empty Segment() is stored into Result; if
					// false, the chain continues to the IsFinal test on the current class in 933.
					result = EvaluateFinalCheck(env, globals).flatmap(new ifinternalfunction(934, 933, this, env, globals));
					break;
				case 944:
					// If EvaluateBooleanTest is true, 936 stores Shadows; if false, 935 stores
					// Overrides. Both wrap the keyword and MethodSymbol in Arrow and then in
					// Segment before writing Result.
					result = EvaluateBooleanTest(env, globals).flatmap(new ifinternalfunction(936, 935, this, env, globals));
					break;
				case 941:
					result = Globals.FALSE;
					break;
				case 942:
					// Negates the comparison of NameSymbol with InitFormName through 940/939. It
					// then hands that value to GenericInternalFunction step 11 with env and
					// globals, and the result picks 944 or 943 in 945.
					result = env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, SharedAtoms.InitFormName.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(940, 939, this, env, globals)).flatmap(new GenericInternalFunction(this, 11, new object[]{env, globals}));
					break;
				case 939:
					result = Globals.TRUE;
					break;
				case 940:
					result = Globals.FALSE;
					break;
				case 937:
					result = Globals.TRUE;
					break;
				case 938:
					result = Globals.FALSE;
					break;
				case 935:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.OverridesKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, TranslationSymbols.MethodSymbol.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 936:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.ShadowsKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, TranslationSymbols.MethodSymbol.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 933:
					// IsFinal receives the handle obtained by sending GetHandle to
					// CurrentClassRef. A final class stores an empty Segment() through 932;
					// otherwise 931 goes on to the virtual check.
					result = env.lookupVariable(TranslationSymbols.IsFinal).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle, Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(932, 931, this, env, globals));
					break;
				case 934:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals));
					break;
				case 931:
					// EvaluateVirtualCheck is negated by 928/927. When the check was false, 930
					// stores Segment(Arrow(VirtualKeyword(), MethodSymbol)) into Result. Otherwise
					// the chain ends with TRUE and Result is left unchanged.
					result = EvaluateVirtualCheck(env, globals).flatmap(new ifinternalfunction(928, 927, this, env, globals)).flatmap(new ifinternalfunction(930, 929, this, env, globals));
					break;
				case 932:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil, null, globals));
					break;
				case 929:
					result = Globals.TRUE;
					break;
				case 930:
					result = env.setVariable(TranslationSymbols.Result, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.VirtualKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, TranslationSymbols.MethodSymbol.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
					break;
				case 927:
					result = Globals.TRUE;
					break;
				case 928:
					result = Globals.FALSE;
					break;
			}
			return result;
		}
	}
}
