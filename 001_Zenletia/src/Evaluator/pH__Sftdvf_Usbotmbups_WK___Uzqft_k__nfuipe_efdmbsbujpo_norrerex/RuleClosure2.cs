/*
 * Computes ImplementsWithNoOverloading and fills method-modifier, property and non-virtual tables
 * for the method or property being translated, reading and writing all of its data as variables in
 * the environment. apply picks one of four rules by closureid, and each rule runs straight-line
 * steps that define or set environment variables and force their streams before the next step
 * reads them. Branches are numbered labels: each ifinternalfunction carries two labels that match
 * ifmethod's cases, while GenericInternalFunction and GenericPromise carry a label and a state
 * array that call unpacks. Pattern matching is done by small matcher methods that return either a
 * Frame of bindings or KStream.theEmptyStream. The dispatching methods try their clauses in order
 * and adjoin the first frame of the first clause that matches.
 */
using Zenletia.Kablok.Runtime.utils;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using parser = Zenletia.Kablok.Runtime.parser.sexpressions;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using kbevaluator = Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex {
	using SymbolTableDotNet = Zenletia.JLCA.SymbolTableDotNet;
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    /// <summary>
    /// A closure whose behaviour is chosen by closureid. Its public methods are the clauses,
    /// matchers and continuations of those rules, and within this class they are reached through
    /// apply, ifmethod and call.
    /// </summary>
    public class RuleClosure2:ClosureAtom {
        /// <summary>
        /// Runs the branch body named by a label taken from an ifinternalfunction created in this
        /// class. Many labels just yield TRUE or FALSE. A test followed first by a pair whose
        /// labels give FALSE and TRUE, then by a pair of a body and a constant, runs the body
        /// exactly when the test is false. Whichever label the first pair picks for a truth value,
        /// the second pair picks the opposite one for the inverted value. For example, 1070/1069
        /// followed by 1072/1071 runs BindClauseVariables only when SuperParentMethodHandle is not
        /// equal to Zero.
        /// </summary>
        public override Flowable ifmethod(int label,Environment env,Globals globals) {
            Flowable label_t=null;
            switch (label) {
            // Alternative to 1128 in RunQuery: ImplementsWithNoOverloading is left as it is and
            // the step yields TRUE.
            case 1127:label_t=Globals.TRUE;                     break;
            // Traced through the negated pairs, the stored value is FALSE unless three things
            // hold: InterfaceName differs from the empty-string atom, CurrentClass is not null,
            // and IsMethodOverrided on the parent handle, Name and Params is false. When all three
            // hold, the stored value is EvaluateQuery's result. The first test's FALSE comes from
            // 1125 and the rest of the chain is 1126.
            case 1128:label_t=env.setVariable(TranslationSymbols.ImplementsWithNoOverloading,env.lookupVariable(TranslationSymbols.EqualPredicate).apply(env.lookupVariable(TranslationSymbols.InterfaceName).cross(Compound.consFunc,((Sexp)SharedAtoms.EmptyString).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1124,1123,this,env,globals)).flatmap(new ifinternalfunction(1126,1125,this,env,globals)));                                                          break;
            case 1125:label_t=Globals.FALSE;                     break;
            // Continues only when IsNullSymbol of CurrentClass is false, through the negated pair
            // 1120/1119 followed by 1122/1121; otherwise it yields FALSE from 1121.
            case 1126:label_t=env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.CurrentClass).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(1120, 1119, this,env,globals)).flatmap(new ifinternalfunction(1122, 1121, this, env, globals));                     break;
            case 1123:label_t=Globals.TRUE;                     break;
            case 1124:label_t=Globals.FALSE;                     break;
            case 1121:label_t=Globals.FALSE;break;
            // GetParent is applied to the handle from calling GetHandle on CurrentClassRef.
            // IsMethodOverrided then receives that parent, Name and Params in that order. Only a
            // false answer reaches EvaluateQuery through 1118; otherwise 1117 gives FALSE.
            case 1122:label_t=env.lookupVariable(TranslationSymbols.IsMethodOverrided).apply(env.lookupVariable(TranslationSymbols.GetParent).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil))),null,globals).flatmap(new ifinternalfunction(1116, 1115, this,env,globals)).flatmap(new ifinternalfunction(1118, 1117, this, env, globals));break;
            case 1119:label_t=Globals.TRUE;break;
            case 1120:label_t=Globals.FALSE;break;
            case 1117:label_t=Globals.FALSE;break;
            // Reached only after the interface-name, class and override tests of 1128 have all
            // allowed the chain to continue.
            case 1118:label_t=EvaluateQuery(env,globals);break;
            case 1115:label_t=Globals.TRUE;break;
            case 1116:label_t=Globals.FALSE;break;
            // Labels 1105 to 1114 are constant pairs. RunQuery uses 1105–1110 to turn its three
            // tests into TRUE or FALSE for the message, FinishWith uses 1111/1112 and
            // EvaluateDefinition uses 1113/1114.
            case 1113:label_t=Globals.TRUE;                     break;
            case 1114:label_t=Globals.FALSE;                     break;
            case 1111:label_t=Globals.TRUE;                     break;
            case 1112:label_t=Globals.FALSE;                    break;
            case 1109:label_t=Globals.TRUE;                     break;
            case 1110:label_t=Globals.FALSE;                     break;
            case 1107:label_t=Globals.TRUE;                     break;
            case 1108:label_t=Globals.FALSE;                     break;
            case 1105:label_t=Globals.TRUE;                     break;
            case 1106:label_t=Globals.FALSE;                     break;
            // 1103 and 1104 are the final choice of DefineBindings' CurrentClassRef chain: either
            // nil, or EvaluateAssertion for the property entry of the current method.
            case 1103:label_t=Compound.nil;break;
            case 1104:label_t=EvaluateAssertion(env,globals);break;
            case 1101:label_t=Globals.FALSE;
                break;
            // Reached when CurrentClassRef is not null. It tests whether StringLength of Name is
            // greater than the Three atom. The 1096/1095 step acts on that result, and its output
            // then selects between 1098 and the FALSE of 1097.
            case 1102:label_t=env.lookupVariable(TranslationSymbols.GreaterThan).apply(env.lookupVariable(TranslationSymbols.StringLength).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)SharedAtoms.Three).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1096, 1095, this,env,globals)).flatmap(new ifinternalfunction(1098, 1097, this, env, globals));break;
            case 1099:label_t=Globals.TRUE;break;
            case 1100:label_t=Globals.FALSE;break;
            case 1097:label_t=Globals.FALSE;break;
            // StringToNumbers is applied to Name, and IsPropertyCandidate receives that value plus
            // TRUE. This is the value DefineBindings' 1104/1103 step then chooses on.
            case 1098:label_t=env.lookupVariable(TranslationSymbols.IsPropertyCandidate).apply(env.lookupVariable(TranslationSymbols.StringToNumbers).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)),null,globals);break;
            case 1095:label_t=Globals.FALSE;break;
            // Takes Substring of Name from the Three atom and asks IsKeywordInConflict about it.
            // 1094/1093 turn the answer into FALSE or TRUE, so the length and keyword tests are
            // combined before 1098 is considered.
            case 1096:label_t=env.lookupVariable(TranslationSymbols.IsKeywordInConflict).apply(env.lookupVariable(TranslationSymbols.Substring).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,((Sexp)SharedAtoms.Three).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(1094, 1093, this,env,globals));break;
            case 1093:label_t=Globals.TRUE;break;
            case 1094:label_t=Globals.FALSE;break;
            // Reached from EvaluateBranch's classification step. It compares SegmentLength of
            // Params with the One atom, feeds that into 1088/1087 and then 1090/1089. The
            // one-parameter test and EvaluateMatchFlag's answer together decide between merging in
            // 1090 and recording NoProp in 1089.
            case 1091:label_t=(env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.SegmentLength).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)SharedAtoms.One).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1088,1087,this,env,globals)).flatmap(new ifinternalfunction(1090,1089,this,env,globals));break;
            // 1092 builds an Epair of PropertyModifiers, the type from EvaluateTopForm, TRUE and
            // FALSE, and passes it with Info to ComparePropertiesAndMerge. 1089, on the same line,
            // stores NoProp in PropertyTable under CurrentClassName, Dot and PropertyNameKey
            // appended together. That key has the same shape as the one EvaluateAssertion reads.
            case 1092:label_t=env.lookupVariable(TranslationSymbols.ComparePropertiesAndMerge).apply(env.lookupVariable(TranslationSymbols.Epair).apply(env.lookupVariable(TranslationSymbols.PropertyModifiers).cross(Compound.consFunc,EvaluateTopForm(env,globals).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,((Sexp)Globals.FALSE).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Info).cross(Compound.consFunc,Compound.nil)),null,globals);break;            case 1089:label_t=env.lookupVariable(TranslationSymbols.PutHash).apply(env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyTable).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NoProp).cross(Compound.consFunc,Compound.nil))),null,globals);                    break;
            // Mirrors 1092 with two differences: the type comes from EvaluateCursorSequence, that
            // is TempType, and the two flags are FALSE then TRUE instead of TRUE then FALSE. The
            // four slots follow the same order BindFourArguments binds as PropModifiers, PropType,
            // GetQuestion and SetQuestion.
            case 1090:label_t=env.lookupVariable(TranslationSymbols.ComparePropertiesAndMerge).apply(env.lookupVariable(TranslationSymbols.Epair).apply(env.lookupVariable(TranslationSymbols.PropertyModifiers).cross(Compound.consFunc,EvaluateCursorSequence(env,globals).cross(Compound.consFunc,((Sexp)Globals.FALSE).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Info).cross(Compound.consFunc,Compound.nil)),null,globals);                    break;
            case 1087:label_t=Globals.FALSE;
                break;
            // EvaluateMatchFlag yields TRUE only when ReturnType's head is the VoidKeyword functor
            // with no arguments; every other head yields FALSE.
            case 1088:label_t=EvaluateMatchFlag(env,globals);break;
            // 1085 and 1086 are the two sources for TempType in EvaluateBranch, chosen by
            // IsEmptySegment of Params. 1085 gives the first Params element and 1086 gives the
            // result of calling VoidKeyword with no arguments.
            case 1085:label_t=env.lookupVariable(TranslationSymbols.SegmentFirst).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil),null,globals);break;
            // Calling VoidKeyword with nil arguments gives the type source used when Params has no
            // elements to take a type from.
            case 1086:label_t=env.lookupVariable(TranslationSymbols.VoidKeyword).apply(Compound.nil,null,globals);break;
            // Same NoProp store as 1089. Here it is the alternative to AssertFact (1084), chosen
            // by ResolveArguments' GetMethodByName test.
            case 1083:label_t=env.lookupVariable(TranslationSymbols.PutHash).apply(env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyTable).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NoProp).cross(Compound.consFunc,Compound.nil))),null,globals);
                break;
            // AssertFact records the property through IsProperty and then decides whether to add a
            // conflict pair.
            case 1084:label_t=AssertFact(env,globals);
                break;
            case 1081:label_t=Compound.nil;break;
            // Prepends, with ConsSegment, an Epair to PropertiesConflicts and stores the longer
            // list back. The pair holds this class's qualified property key and the same key
            // qualified by PropertyParent's complete name. For class name C, key P and parent
            // complete name B, the pair is C, Dot, P appended, and B, Dot, P appended. The
            // alternative 1081 leaves the list unchanged and yields nil.
            case 1082:label_t=env.setVariable(TranslationSymbols.PropertiesConflicts,env.lookupVariable(TranslationSymbols.ConsSegment).apply(env.lookupVariable(TranslationSymbols.Epair).apply(env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.GetCompleteNameSt).apply(env.lookupVariable(TranslationSymbols.PropertyParent).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertiesConflicts).cross(Compound.consFunc,Compound.nil)), null, globals));
                break;
            case 1079:label_t=Globals.TRUE;break;
            case 1080:label_t=Globals.FALSE;break;
            // 1077 and 1078 supply ParentOfSuperParent, chosen by whether PropertyParent equals
            // Zero. 1077 gives the handle of PropertyParent's parent, and 1078 gives the handle of
            // the parent of CurrentClassRef's own handle.
            case 1077:label_t=MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.GetParent).apply(env.lookupVariable(TranslationSymbols.PropertyParent).cross(Compound.consFunc,Compound.nil), null, globals)).apply(Compound.nil,null,globals);break;
            case 1078:label_t=MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.GetParent).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals)).apply(Compound.nil,null,globals);break;
            case 1075:label_t=Globals.TRUE;
                break;
            // 1076 and 1074 repeat ResolveArguments' GetPropertyOfClass lookup, with IsKeyword or
            // GetKeyword prepended to PropertyNameKey instead of SetKeyword. Each is chosen by a
            // fresh Zero test on PropertyParent. Their partners 1075 and 1073 yield TRUE and leave
            // PropertyParent as it was.
            case 1076:label_t=env.setVariable(TranslationSymbols.PropertyParent,env.lookupVariable(TranslationSymbols.GetPropertyOfClass).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.StringAppend).apply(((Sexp)SharedAtoms.IsKeyword).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals));
                break;
            case 1073:label_t=Globals.TRUE;break;
            case 1074:label_t=env.setVariable(TranslationSymbols.PropertyParent,env.lookupVariable(TranslationSymbols.GetPropertyOfClass).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.StringAppend).apply(((Sexp)SharedAtoms.GetKeyword).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals));
                break;
            case 1071:label_t=Globals.TRUE;                    break;
            // BindClauseVariables reads SuperParentMethodHandle, and the negated pair before it
            // lets it run only when that handle is not equal to Zero.
            case 1072:label_t=BindClauseVariables(env, globals);
                break;                
            case 1069:label_t=Globals.TRUE;
                break;
            case 1070:label_t=Globals.FALSE;
                break;                
            case 1067:label_t=Globals.TRUE;break;
            // Reached only when MapFunction is not null, through the negated pair 1066/1065
            // followed by 1068/1067. This matters because ProcessSequence applies MapFunction. Its
            // result then chooses between 1064 and the TRUE of 1063.
            case 1068:label_t=ProcessSequence(env,globals).flatmap(new ifinternalfunction(1064,1063,this,env,globals));break;
            case 1065:label_t=Globals.TRUE;break;                
            case 1066:label_t=Globals.FALSE;break;
            case 1063:label_t=Globals.TRUE;
                break;
            // Records TRUE under CompleteName in the MapToNonVirtualMethods table; PutHash takes
            // the key, the table and the value, in that order.
            case 1064:label_t=(env.lookupVariable(TranslationSymbols.PutHash)).apply(env.lookupVariable(TranslationSymbols.CompleteName).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.MapToNonVirtualMethods).cross(Compound.consFunc,((Sexp)Globals.TRUE).cross(Compound.consFunc,Compound.nil))),null,globals);
                break;
            }
            // A label with no case returns null.
            return label_t;
        }
        /// <summary>
        /// Rule for closure id 3. It first defines PartialResult as nil, before EvaluateQuery sets
        /// it. It applies Wd to ShouldMessage plus the TRUE/FALSE forms of three tests:
        /// InterfaceName against the empty-string atom, IsNullSymbol of CurrentClass, and
        /// IsMethodOverrided on the parent handle. That call matters only for its effect. It then
        /// runs IsNullSymbol on ImplementsWithNoOverloading, whose outcome chooses between
        /// computing the value (1128) and yielding TRUE (1127). Each statement is forced before the
        /// next one reads the variables it touched.
        /// </summary>
        public Flowable RunQuery(Environment env,Globals globals) {
            ((Sexp)env.defineVariable(TranslationSymbols.PartialResult,Compound.nil)).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.Wd)).apply(((Sexp)SharedAtoms.ShouldMessage).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.InterfaceName).cross(Compound.consFunc,((Sexp)SharedAtoms.EmptyString).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1106,1105,this,env,globals)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.IsNullSymbol)).apply(env.lookupVariable(TranslationSymbols.CurrentClass).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(1108,1107,this,env,globals)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.IsMethodOverrided)).apply(env.lookupVariable(TranslationSymbols.GetParent).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil))),null,globals).flatmap(new ifinternalfunction(1110,1109,this,env,globals)).cross(Compound.consFunc,Compound.nil)))),null,globals).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.IsNullSymbol)).apply(env.lookupVariable(TranslationSymbols.ImplementsWithNoOverloading).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(1128,1127,this,env,globals)).forceAllSolutions();
            // Returns whatever ImplementsWithNoOverloading now holds, whether it was computed just
            // now or left untouched by 1127.
            return env.lookupVariable(TranslationSymbols.ImplementsWithNoOverloading);
        }

        /// <summary>
        /// Defines InterfaceRef by applying IdKeyword to InterfaceName, then calls
        /// SetContextClassification on it with TypeName. DispatchForm runs between
        /// EnableInhibitRequests and DisableInhibitRequests on StatementsControl, and its result is
        /// stored in PartialResult. The define must come first because DispatchForm reads
        /// InterfaceRef.
        /// </summary>
        public Flowable EvaluateQuery(Environment env,Globals globals) {
            ((Sexp)env.defineVariable(TranslationSymbols.InterfaceRef,(env.lookupVariable(TranslationSymbols.IdKeyword)).apply(env.lookupVariable(TranslationSymbols.InterfaceName).cross(Compound.consFunc,Compound.nil),null,globals))).forceAllSolutions();
            (MUtils.theexecuting(new Compound(TranslationSymbols.SetContextClassification,Compound.nil),env.lookupVariable(TranslationSymbols.InterfaceRef))).apply(env.lookupVariable(TranslationSymbols.TypeName).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            (MUtils.theexecuting(new Compound(TranslationSymbols.EnableInhibitRequests,Compound.nil),env.lookupVariable(TranslationSymbols.StatementsControl))).apply(Compound.nil,null,globals).forceAllSolutions();
            (env.setVariable(TranslationSymbols.PartialResult,DispatchForm(env,globals))).forceAllSolutions();
            (MUtils.theexecuting(new Compound(TranslationSymbols.DisableInhibitRequests,Compound.nil),env.lookupVariable(TranslationSymbols.StatementsControl))).apply(Compound.nil, null, globals).forceAllSolutions();
            // The value is FALSE, or the TRUE/FALSE produced by FinishWith or EvaluateDefinition.
            return env.lookupVariable(TranslationSymbols.PartialResult);
        }

        /// <summary>
        /// Matches the head of Arrow applied to InterfaceRef against three clauses, in order. An
        /// IdMarker form with exactly one argument goes to FinishWith with CompleteDotnetName
        /// bound. A DotMarker form goes to EvaluateDefinition with Params and DotExpression bound.
        /// Anything else yields FALSE. Only the first frame of a successful match is adjoined.
        /// </summary>
        public Flowable DispatchForm(Environment env, Globals globals) {
            // getHead keeps only the first value of Arrow's result stream; any further values are
            // not matched.
            Sexp interfaceArrow_t = env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.InterfaceRef).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable label_0001_t = null;

            Environment newenv = env;

            // Every clause starts from the empty PairFrame, so bindings from one clause never leak
            // into the next.
            Frame label_0000_t = PairFrame.nil;
            if ((label_0001_t = MatchInterfaceForm(interfaceArrow_t, label_0000_t, newenv, globals)) != KStream.theEmptyStream)
                return FinishWith(newenv.adjoin((Frame)label_0001_t.getHead()),globals);
            else if ((label_0001_t = MatchMethodCall(interfaceArrow_t, label_0000_t, newenv, globals)) != KStream.theEmptyStream)
                return EvaluateDefinition(newenv.adjoin((Frame)label_0001_t.getHead()), globals);
            else if ((label_0001_t = MatchFallbackFrame(interfaceArrow_t, (Frame)PairFrame.nil, newenv, globals)) != KStream.theEmptyStream) {
                // The catch-all clause binds nothing, and the FALSE that follows does not depend
                // on this adjoin.
                newenv = newenv.adjoin((Frame)label_0001_t.getHead());
                return Globals.FALSE;
            } else return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher: it accepts any expression and returns the incoming frame unchanged.
        /// </summary>
        public Flowable MatchFallbackFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Applies Wd to OutMessage for its effect, then compares Zero with TestIsInterface's
        /// wrapped answer. 1114/1113 turn that comparison into FALSE or TRUE.
        /// </summary>
        public Flowable EvaluateDefinition(Environment env, Globals globals) {
            (env.lookupVariable(TranslationSymbols.Wd)).apply(((Sexp)SharedAtoms.OutMessage).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            // TestIsInterface runs while the argument list is being built, so its exception, if
            // any, is thrown before EqualPredicate is applied.
            return (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,TestIsInterface(env,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1114,1113,this,env,globals));
        }

        /// <summary>
        /// Requires DotnetSymbolTable to hold a NativeTypedExpression. The DotExpression bound by
        /// MatchMethodCall is turned into text with PlToString, unwrapped to a string and passed to
        /// IsInterface, and the answer is wrapped back with globals. Any other value in
        /// DotnetSymbolTable throws UnknownErrorException. A native instance that is not a
        /// SymbolTableDotNet makes the cast throw InvalidCastException.
        /// </summary>
        public Flowable TestIsInterface(Environment env,Globals globals) {
            if(env.lookupVariable(TranslationSymbols.DotnetSymbolTable) is NativeTypedExpression)
                return ImportUtils.wrapObject(((SymbolTableDotNet)((NativeTypedExpression)env.lookupVariable(TranslationSymbols.DotnetSymbolTable)).getNativeInstance()).IsInterface(
                    ImportUtils.unWrapString(env.lookupVariable(TranslationSymbols.PlToString).apply(env.lookupVariable(TranslationSymbols.DotExpression).cross(Compound.consFunc, Compound.nil), null, globals))),globals);
            else throw new exceptions.UnknownErrorException("calling a method to a invalid type");
        }
        /// <summary>
        /// Matches a DotMarker form. MatchFunctorBody binds Params to its arguments, then
        /// continuation 13 (BindMethodName) adds DotExpression bound to the whole expression, so
        /// both bindings end up in one frame.
        /// </summary>
        public Flowable MatchMethodCall(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Flowable s001__t=null;
            s001__t=MatchFunctorBody(exp,cframe,env,globals);
            // exp, env and globals are saved in the state array because the continuation runs
            // later, once per frame of s001__t.
            return s001__t.flatmap(new GenericInternalFunction(this,13,new object[]{exp,env,globals}));
        }
        /// <summary>
        /// Binds DotExpression to the full matched expression, not just its arguments, in the frame
        /// that already holds Params.
        /// </summary>
        public Flowable BindMethodName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.DotExpression,(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// When wfeFunctorCheckExpression returns non-null for the DotMarker functor, the cdr of
        /// that result, its argument list, is matched next. Otherwise there is no frame.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.DotMarker))!=null)
                return MatchSegmentBody(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Params is bound to a SegmentAtom running from exp to nil, so any number of arguments,
        /// including none, matches.
        /// </summary>
        public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.Params,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same structure as EvaluateDefinition, but it sends InMessage to Wd, tests
        /// CheckNativeInterface and uses labels 1112/1111.
        /// </summary>
        public Flowable FinishWith(Environment env,Globals globals) {
            (env.lookupVariable(TranslationSymbols.Wd)).apply(((Sexp)SharedAtoms.InMessage).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
            return (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,CheckNativeInterface(env,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1112,1111,this,env,globals));
        }
        /// <summary>
        /// Like TestIsInterface, but the name passed to IsInterface is CompleteDotnetName, bound by
        /// BindSingleArgument and unwrapped directly as a string without PlToString. The same
        /// UnknownErrorException is thrown when DotnetSymbolTable is not a NativeTypedExpression.
        /// </summary>
        public Flowable CheckNativeInterface(Environment env,Globals globals) {
            if(env.lookupVariable(TranslationSymbols.DotnetSymbolTable) is NativeTypedExpression)
                return ImportUtils.wrapObject(((SymbolTableDotNet)((NativeTypedExpression)env.lookupVariable(TranslationSymbols.DotnetSymbolTable)).getNativeInstance()).IsInterface(
                    ImportUtils.unWrapString(env.lookupVariable(TranslationSymbols.CompleteDotnetName))),globals);
            else throw new exceptions.UnknownErrorException("calling a method to a invalid type");
        }
        /// <summary>
        /// Matches an IdMarker form; its argument list must then pass BindSingleArgument.
        /// </summary>
        public Flowable MatchInterfaceForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.IdMarker))!=null)
                return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals) {
            // Exactly one argument is required; nil and lists of two or more both fail. For
            // example, (IdMarker X) binds CompleteDotnetName to X, while (IdMarker X Y) gives the
            // empty stream.
            if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
                cframe=cframe.addBinding(new Binding(TranslationSymbols.CompleteDotnetName,exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule for closure id 1, run between SetEnvironment and RestoreEnvironment. It defines
        /// ParentClassHandle, the handle of CurrentClassRef's parent, and CompleteName, from
        /// GetMethodHandle on Name and Params. It defines MapFunction from GetMap and, when
        /// MapFunction is not null, runs ProcessSequence. It then defines SuperParentMethodHandle
        /// and gives both access modifiers the NegativeOne atom as defaults. MethodNameWithParams
        /// is built by mapping closure 2 over Params and appending the results after
        /// CurrentMethod's name.
        /// </summary>
        public Flowable DefineBindings(Environment env,Globals globals) {
            (env.lookupVariable(TranslationSymbols.SetEnvironment)).apply(Compound.nil,null,globals).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.ParentClassHandle,(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),MUtils.theexecuting(new Compound(TranslationSymbols.GetParentCall,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals)).apply(Compound.nil,null,globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.CompleteName,(env.lookupVariable(TranslationSymbols.GetCompleteNameSt)).apply(env.lookupVariable(TranslationSymbols.GetMethodHandle).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.MapFunction,(env.lookupVariable(TranslationSymbols.GetMap)).apply(env.lookupVariable(TranslationSymbols.CompleteName).cross(Compound.consFunc,Compound.nil),null,globals))).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.IsNullSymbol)).apply(env.lookupVariable(TranslationSymbols.MapFunction).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(1066,1065,this,env,globals)).flatmap(new ifinternalfunction(1068,1067,this,env,globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.SuperParentMethodHandle,(env.lookupVariable(TranslationSymbols.GetParentMethodHandleAndModifier)).apply(((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.ParentClassHandle).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil)))),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.AccessModifier,((Sexp)SharedAtoms.NegativeOne))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.ParentAccessModifier,((Sexp)SharedAtoms.NegativeOne))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.MethodNameWithParams,(env.lookupVariable(TranslationSymbols.StringAppend)).apply(MUtils.theexecuting(new Compound(TranslationSymbols.NameSymbol,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentMethod)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.MapSegment)).apply(((Sexp)new RuleClosure2(2, env, globals)).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.appendFunc,Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.CurrentMethodNameWithParams,(env.lookupVariable(TranslationSymbols.StringAppend)).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.MethodNameWithParams).cross(Compound.consFunc,Compound.nil))),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.SuperParentMethodNameWithParams,(env.lookupVariable(TranslationSymbols.StringAppend)).apply((env.lookupVariable(TranslationSymbols.GetLeftSide)).apply((env.lookupVariable(TranslationSymbols.GetCompleteNameSt)).apply(env.lookupVariable(TranslationSymbols.SuperParentMethodHandle).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.MethodNameWithParams).cross(Compound.consFunc,Compound.nil))),null,globals))).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.SuperParentMethodHandle).cross(Compound.consFunc,((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1070,1069,this,env,globals)).flatmap(new ifinternalfunction(1072,1071,this,env,globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.PropertyParent,((Sexp)SharedAtoms.Zero))).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.PropertyModifiers,(env.lookupVariable(TranslationSymbols.FilterPropertyModifiers)).apply(env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.appendFunc,Compound.nil),null,globals))).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.IsNullSymbol)).apply(env.lookupVariable(TranslationSymbols.CurrentClassRef).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(1100,1099,this,env,globals)).flatmap(new ifinternalfunction(1102,1101,this,env,globals)).flatmap(new ifinternalfunction(1104,1103,this,env,globals)).forceAllSolutions();
            // Before this point several more steps have run. CurrentMethodNameWithParams was
            // defined as class name, Dot and MethodNameWithParams, and
            // SuperParentMethodNameWithParams as the left side of the parent method's complete
            // name, Dot and the same suffix. BindClauseVariables ran if SuperParentMethodHandle
            // was not Zero, PropertyParent was reset to Zero and PropertyModifiers was filtered
            // from Modifiers. The CurrentClassRef chain (1099–1104) was forced. The rule returns
            // RestoreEnvironment's result.
            return (env.lookupVariable(TranslationSymbols.RestoreEnvironment)).apply(Compound.nil,null,globals);
        }
        /// <summary>
        /// Looks up PropertyTable under CurrentClassName, Dot and CurrentMethod's PropertyNameKey
        /// appended, then dispatches on the first value of the lookup. A nil entry goes to
        /// ResolveArguments. An Epair with four arguments goes to EvaluateBranch with its parts and
        /// the whole entry bound. Anything else yields nil.
        /// </summary>
        public Flowable EvaluateAssertion(Environment env,Globals globals) {
            // PropertyNameKey is invoked here as a call on CurrentMethod through theexecuting, not
            // read as the environment variable of the same name.
            Sexp hashEntry_t=env.lookupVariable(TranslationSymbols.GetHash).apply(env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc,((Sexp)SharedAtoms.Dot).cross(Compound.consFunc,MUtils.theexecuting(new Compound(TranslationSymbols.PropertyNameKey,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentMethod)).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyTable).cross(Compound.consFunc,Compound.nil)),null,globals).getHead();
            Flowable label_0001_t=null;
            Frame label_0000_t=PairFrame.nil;
            // MatchNilFrame is tried first, so a nil entry never reaches the Epair test.
            if((label_0001_t=MatchNilFrame(hashEntry_t,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
                return ResolveArguments(env.adjoin((Frame) label_0001_t.getHead()),globals);
            else if((label_0001_t=EvaluateSequenceForm(hashEntry_t,label_0000_t,env,globals))!=KStream.theEmptyStream)
                return EvaluateBranch(env.adjoin((Frame) label_0001_t.getHead()),globals);
            else if((label_0001_t=MatchEmptyTail(hashEntry_t,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                // The catch-all binds nothing, and this clause returns nil, unlike the FALSE
                // returned by DispatchForm's catch-all.
                env=env.adjoin((Frame)label_0001_t.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher for EvaluateAssertion; it accepts any entry and returns the frame
        /// unchanged.
        /// </summary>
        public Flowable MatchEmptyTail(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Defines TempType as GetTypeSymbol of 1085 or 1086, chosen by IsEmptySegment of Params.
        /// It then tests PropertyClassification against GetKeyword. When that test is FALSE,
        /// ReduceFalseCondition replaces it with a test against IsKeyword, so the condition is an
        /// or of the two. The 1092/1091 step acts on that value.
        /// </summary>
        public Flowable EvaluateBranch(Environment env,Globals globals) {
            ((Sexp)env.defineVariable(TranslationSymbols.TempType,(env.lookupVariable(TranslationSymbols.GetTypeSymbol)).apply(env.lookupVariable(TranslationSymbols.IsEmptySegment).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Compound.nil), null, globals).flatmap(new ifinternalfunction(1086,1085,this,env,globals)).cross(Compound.consFunc,Compound.nil), null, globals))).forceAllSolutions();
            // Continuation 12 is ReduceFalseCondition, which itself chains continuation 11
            // (ReduceFalseValue) onto the IsKeyword comparison.
            return (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.PropertyClassification).cross(Compound.consFunc,((Sexp)SharedAtoms.GetKeyword).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,12,new object[]{env,globals})).flatmap(new ifinternalfunction(1092,1091,this,env,globals));
        }
        /// <summary>
        /// Short-circuit or: a FALSE first result is replaced by the IsKeyword comparison, and any
        /// other constant passes through as it is. A symbolic value cannot be decided here and
        /// throws UnknownErrorException.
        /// </summary>
        public Flowable ReduceFalseCondition(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            // Identity comparison against the Globals.FALSE object.
            if(arg==Globals.FALSE)
                return (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.PropertyClassification).cross(Compound.consFunc,((Sexp)SharedAtoms.IsKeyword).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,11,new object[]{env,globals}));
            else return arg;
        }
        /// <summary>
        /// Last step of that or. After the same symbolic check, both branches return the value they
        /// received, so a constant comes back unchanged.
        /// </summary>
        public Flowable ReduceFalseValue(Sexp arg,Environment env,Globals globals) {
            if(arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if(arg==Globals.FALSE)
                return Globals.FALSE;
            else return arg;
        }
        
        /// <summary>
        /// Chooses the type slot for 1092 from ReturnType. If ReturnType's head is a list starting
        /// with IdKeyword or DotKeyword, the result is GetCompleteName called on ReturnType;
        /// otherwise it is ReturnType itself.
        /// </summary>
        public Flowable EvaluateTopForm(Environment env,Globals globals) {
            // Only the first value of the ReturnType stream is matched.
            Sexp returnType_t=env.lookupVariable(TranslationSymbols.ReturnType).getHead();
            Flowable label_0001_t=null;
            Frame label_0000_t=PairFrame.nil;
            // MatchListCondition also binds ExpressionTail, which reaches env through this adjoin,
            // but the returned value uses only ReturnType.
            if((label_0001_t=MatchListCondition(returnType_t,label_0000_t,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                return MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName,Compound.nil),env.lookupVariable(TranslationSymbols.ReturnType)).apply(Compound.nil,null,globals);
            }
            else if((label_0001_t=MatchListFrame(returnType_t,(Frame)PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                // Catch-all clause: any other head, including an atom, keeps ReturnType unchanged.
                return env.lookupVariable(TranslationSymbols.ReturnType);
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher for EvaluateTopForm; it accepts any expression and returns the frame
        /// unchanged.
        /// </summary>
        public Flowable MatchListFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// When wfeCheckExpression returns non-null, the result is treated as a Compound list. Its
        /// first element must be IdKeyword or DotKeyword, and the rest is bound to ExpressionTail.
        /// </summary>
        public Flowable MatchListCondition(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
                return EvaluateListItems(((Compound)exp),cframe,env,globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty list fails. Otherwise the head is matched by EvaluateWithEnvironment, and
        /// continuation 10 binds the tail to each resulting frame.
        /// </summary>
        public Flowable EvaluateListItems(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp!=Compound.nil)
                return EvaluateWithEnvironment(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
            return KStream.theEmptyStream;
        }
        public Flowable BindSegmentArgument(Compound exp,Frame cframe,Environment env,Globals globals) {
            return BindSegmentValue(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// ExpressionTail covers all remaining elements as one SegmentAtom ending at nil, so any
        /// length of tail, including none, matches.
        /// </summary>
        public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.ExpressionTail,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Tries two alternatives for one element. MatchTrueMarker tests IdKeyword immediately,
        /// while a GenericPromise (label 9, MatchLiteralTail) holds the DotKeyword test together
        /// with the original frame s000__t. interleave merges the two streams, so either keyword
        /// yields a frame.
        /// </summary>
        public Flowable EvaluateWithEnvironment(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Frame s000__t=cframe;
            Flowable s001__t=null;
            s001__t=MatchTrueMarker(exp,cframe,env,globals);
            // s000__t keeps the frame as it was before the first alternative, so the deferred
            // alternative starts from the same bindings.
            return s001__t.interleave(new GenericPromise(this,9,new object[]{exp,s000__t,env,globals}));
        }
        /// <summary>
        /// Accepts DotKeyword itself, or a typed expression whose inner expression equals
        /// DotKeyword; anything else gives the empty stream.
        /// </summary>
        public Flowable MatchLiteralTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!exp.equalp((Sexp)TranslationSymbols.DotKeyword))
                if(!exp.typedExpressionp()||!exp.getExpression().equalp((Sexp) TranslationSymbols.DotKeyword))
                    return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Accepts IdKeyword itself, or a typed expression whose inner expression equals IdKeyword;
        /// anything else gives the empty stream.
        /// </summary>
        public Flowable MatchTrueMarker(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!exp.equalp((Sexp)TranslationSymbols.IdKeyword))
                if(!exp.typedExpressionp()||!exp.getExpression().equalp((Sexp) TranslationSymbols.IdKeyword))
                    return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Returns TRUE when ReturnType's head is exactly the VoidKeyword functor with no
        /// arguments, as checked by MatchFlagForm and then MatchEmptyTerminator. Any other head
        /// falls to the catch-all and gives FALSE.
        /// </summary>
        public Flowable EvaluateMatchFlag(Environment env,Globals globals) {
            Sexp returnType_t=env.lookupVariable(TranslationSymbols.ReturnType).getHead();
            Flowable label_0001_t=null;
            Frame label_0000_t=PairFrame.nil;
            // Only the first value of the ReturnType stream is examined.
            if((label_0001_t=MatchFlagForm(returnType_t,label_0000_t,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                return Globals.TRUE;
            }
            else if((label_0001_t=MatchFalseFlag(returnType_t,(Frame)PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                return Globals.FALSE;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher for EvaluateMatchFlag; it accepts any expression and returns the frame
        /// unchanged.
        /// </summary>
        public Flowable MatchFalseFlag(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// The VoidKeyword functor check must pass before the argument list is examined.
        /// </summary>
        public Flowable MatchFlagForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.VoidKeyword))!=null)
                return MatchEmptyTerminator(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only on nil, so (VoidKeyword) matches while (VoidKeyword x) fails.
        /// </summary>
        public Flowable MatchEmptyTerminator(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp==Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the same decision as EvaluateTopForm to TempType. The result is TempType's
        /// complete name when its head is a list starting with IdKeyword or DotKeyword, and
        /// TempType unchanged otherwise. It fills the type slot of 1090.
        /// </summary>
        public Flowable EvaluateCursorSequence(Environment env,Globals globals) {
            Sexp tempType_t=env.lookupVariable(TranslationSymbols.TempType).getHead();
            Flowable label_0001_t=null;
            Frame label_0000_t=PairFrame.nil;
            if((label_0001_t=MatchFlagArgument(tempType_t,label_0000_t,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                // GetCompleteName is called on the whole TempType value, not only on the head that
                // was matched.
                return MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName,Compound.nil),env.lookupVariable(TranslationSymbols.TempType)).apply(Compound.nil,null,globals);
            }
            else if((label_0001_t=MatchSkipFlag(tempType_t,(Frame)PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                return env.lookupVariable(TranslationSymbols.TempType);
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher for EvaluateCursorSequence; it accepts any expression and returns the
        /// frame unchanged.
        /// </summary>
        public Flowable MatchSkipFlag(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Repeats MatchListCondition's chain for TempType, through MatchFlagBody, MatchFlagSegment
        /// and continuations 8 and 7. ExpressionTail is bound the same way.
        /// </summary>
        public Flowable MatchFlagArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
                return MatchFlagBody(((Compound)exp), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty list fails. Otherwise the head must be IdKeyword or DotKeyword, and
        /// continuation 8 (MatchFlagList) binds the tail.
        /// </summary>
        public Flowable MatchFlagBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil)
                return MatchFlagSegment(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
            return KStream.theEmptyStream;
        }

        public Flowable MatchFlagList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFlagSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ExpressionTail to the rest of the list as one SegmentAtom ending at nil.
        /// </summary>
        public Flowable BindFlagSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.ExpressionTail,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// IdKeyword is tested at once; the DotKeyword test (label 7) is deferred in a promise with
        /// the original frame, and the two streams are interleaved.
        /// </summary>
        public Flowable MatchFlagSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Frame s000__t=cframe;
            Flowable s001__t=null;
            s001__t=MatchTrueConstant(exp,cframe,env,globals);
            return s001__t.interleave(new GenericPromise(this,7,new object[]{exp,s000__t,env,globals}));
        }
        /// <summary>
        /// Accepts DotKeyword, directly or as the inner expression of a typed expression.
        /// </summary>
        public Flowable MatchFalseConstant(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!exp.equalp((Sexp)TranslationSymbols.DotKeyword))
                if(!exp.typedExpressionp()||!exp.getExpression().equalp((Sexp) TranslationSymbols.DotKeyword))
                    return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Accepts IdKeyword, directly or as the inner expression of a typed expression.
        /// </summary>
        public Flowable MatchTrueConstant(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!exp.equalp((Sexp)TranslationSymbols.IdKeyword))
                if(!exp.typedExpressionp()||!exp.getExpression().equalp((Sexp) TranslationSymbols.IdKeyword))
                    return KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Matches an Epair form with four arguments. Continuation 6 then binds Info to the whole
        /// entry, which EvaluateBranch later passes to ComparePropertiesAndMerge.
        /// </summary>
        public Flowable EvaluateSequenceForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Flowable s001__t=null;
            s001__t=MatchSequenceFunctor(exp,cframe,env,globals);
            // The full entry exp is saved in the state array because the continuation binds it
            // after the arguments have been matched.
            return s001__t.flatmap(new GenericInternalFunction(this,6,new object[]{exp,env,globals}));
        }
        /// <summary>
        /// Info holds the entire Epair expression, not one of its parts.
        /// </summary>
        public Flowable BindSingleBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.Info,exp));
            return cframe;
        }
        /// <summary>
        /// The Epair functor check must pass before the four arguments are bound.
        /// </summary>
        public Flowable MatchSequenceFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.Epair))!=null)
                return BindFourArguments(((Compound) exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindFourArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly four arguments and binds them in order. For example, (Epair m t g
            // s) binds PropModifiers to m, PropType to t, GetQuestion to g and SetQuestion to s,
            // while three or five arguments fail.
            if(exp.Length()==4) {
                cframe=cframe.addBinding(new Binding(TranslationSymbols.PropModifiers,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(TranslationSymbols.PropType,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(TranslationSymbols.GetQuestion,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(TranslationSymbols.SetQuestion,(Flowable)exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached when the property table holds nil for this key. It sets PropertyParent from
        /// GetPropertyOfClass on the current class handle, with SetKeyword prepended to
        /// PropertyNameKey. Two Zero tests, forced one after the other, may then replace that value
        /// with the GetKeyword lookup (1074) and the IsKeyword lookup (1076); the second test sees
        /// what the first left. ParentOfSuperParent is then chosen through 1077/1078.
        /// GetMethodByName on it with Name, compared with Zero, picks AssertFact (1084) or storing
        /// NoProp (1083).
        /// </summary>
        public Flowable ResolveArguments(Environment env,Globals globals) {
            (env.setVariable(TranslationSymbols.PropertyParent,env.lookupVariable(TranslationSymbols.GetPropertyOfClass).apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetHandle,Compound.nil),env.lookupVariable(TranslationSymbols.CurrentClassRef)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.StringAppend).apply(((Sexp)SharedAtoms.SetKeyword).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals))).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.PropertyParent).cross(Compound.consFunc,((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1074,1073,this,env,globals)).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.PropertyParent).cross(Compound.consFunc,((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1076,1075,this,env,globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(TranslationSymbols.ParentOfSuperParent,(env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.PropertyParent).cross(Compound.consFunc,((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1078,1077,this,env,globals)))).forceAllSolutions();
            // The Zero comparison is made on GetMethodByName's result for ParentOfSuperParent and
            // Name.
            return (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(((env.lookupVariable(TranslationSymbols.GetMethodByName)).apply(env.lookupVariable(TranslationSymbols.ParentOfSuperParent).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc,Compound.nil)),null,globals)).cross(Compound.consFunc,((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1084,1083,this,env,globals));
        }
        /// <summary>
        /// Applies IsProperty to PropertyNameKey, PropertyClassification, ReturnType, Params and
        /// PropertyModifiers for its effect. It then runs the PropertyParent-against-Zero test
        /// through 1080/1079 to get TRUE or FALSE. Continuation 5 (ReduceIfFalse) turns a FALSE
        /// into InsideComDeclaration's value. The result picks 1082, which prepends to
        /// PropertiesConflicts, or 1081, which yields nil.
        /// </summary>
        public Flowable AssertFact(Environment env,Globals globals) {
            (env.lookupVariable(TranslationSymbols.IsProperty)).apply(env.lookupVariable(TranslationSymbols.PropertyNameKey).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyClassification).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.ReturnType).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.PropertyModifiers).cross(Compound.consFunc,Compound.nil))))),null,globals).forceAllSolutions();
            // The IsProperty step is forced before this line, so it has taken effect before the
            // conflict decision is made.
            return (env.lookupVariable(TranslationSymbols.EqualPredicate)).apply(env.lookupVariable(TranslationSymbols.PropertyParent).cross(Compound.consFunc,((Sexp)SharedAtoms.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1080,1079,this,env,globals)).flatmap(new GenericInternalFunction(this,5,new object[]{env,globals})).flatmap(new ifinternalfunction(1082,1081,this,env,globals));
        }
        /// <summary>
        /// An or with InsideComDeclaration. A FALSE value is replaced by that variable's stream,
        /// passed through ReduceConstant as continuation 4, and any other constant passes through
        /// unchanged. A symbolic value throws UnknownErrorException.
        /// </summary>
        public Flowable ReduceIfFalse(Sexp arg,Environment env,Globals globals) {
            if(arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if(arg==Globals.FALSE)
                return env.lookupVariable(TranslationSymbols.InsideComDeclaration).flatmap(new GenericInternalFunction(this,4,new object[]{env,globals}));
            else return arg;
        }
        /// <summary>
        /// Returns constants unchanged and throws on a symbolic value, so an undecidable
        /// InsideComDeclaration raises an error instead of reaching 1082/1081.
        /// </summary>
        public Flowable ReduceConstant(Sexp arg,Environment env,Globals globals) {
            if(arg.symbolicP())
                throw new exceptions.UnknownErrorException("Condition not reducible to constant");
            if(arg==Globals.FALSE)
                return Globals.FALSE;
            else return arg;
        }
        
        /// <summary>
        /// Succeeds only when the expression is nil itself, returning the frame unchanged; any
        /// other value gives the empty stream.
        /// </summary>
        public Flowable MatchNilFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
            if(expr!=Compound.nil)
                return KStream.theEmptyStream;
            else return cframe;
        }

        /// <summary>
        /// Replaces the NegativeOne defaults. AccessModifier comes from GetAccessModifierId on
        /// Modifiers, and ParentAccessModifier from GetAccessModifierId on the type modifiers of
        /// SuperParentMethodHandle. Both are set before the two PutHash calls, which store them in
        /// MethodModifiersTable under CurrentMethodNameWithParams and
        /// SuperParentMethodNameWithParams.
        /// </summary>
        public Flowable BindClauseVariables(Environment env,Globals globals) {
            (env.setVariable(TranslationSymbols.AccessModifier,env.lookupVariable(TranslationSymbols.GetAccessModifierId).apply(env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc,Compound.nil), null, globals))).forceAllSolutions();
            (env.setVariable(TranslationSymbols.ParentAccessModifier,(env.lookupVariable(TranslationSymbols.GetAccessModifierId)).apply((env.lookupVariable(TranslationSymbols.GetTypeModifiers)).apply(env.lookupVariable(TranslationSymbols.SuperParentMethodHandle).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil), null, globals))).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.PutHash)).apply((env.lookupVariable(TranslationSymbols.CurrentMethodNameWithParams)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.MethodModifiersTable)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.AccessModifier)).cross(Compound.consFunc,Compound.nil))),null,globals).forceAllSolutions();
            (env.lookupVariable(TranslationSymbols.PutHash)).apply((env.lookupVariable(TranslationSymbols.SuperParentMethodNameWithParams)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.MethodModifiersTable)).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.ParentAccessModifier)).cross(Compound.consFunc,Compound.nil))),null,globals).forceAllSolutions();
            // Prepends the Epair of the two qualified method names to MethodModifiersConflicts
            // with ConsSegment. It returns setVariable's result, which DefineBindings forces and
            // does not keep.
            return (env.setVariable(TranslationSymbols.MethodModifiersConflicts,(env.lookupVariable(TranslationSymbols.ConsSegment)).apply((env.lookupVariable(TranslationSymbols.Epair)).apply(env.lookupVariable(TranslationSymbols.CurrentMethodNameWithParams).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.SuperParentMethodNameWithParams)).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,(env.lookupVariable(TranslationSymbols.MethodModifiersConflicts)).cross(Compound.consFunc,Compound.nil)),null,globals)));
        }
        /// <summary>
        /// Closure 2 accepts exactly one argument, bound to Param. Zero or several arguments fail
        /// and go to apply's fallback.
        /// </summary>
        public Flowable MatchSingleExpression(Compound exp,Environment env,Globals globals) {
            Frame cframe=PairFrame.nil;
            if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
                cframe=cframe.addBinding(new Binding(TranslationSymbols.Param,exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the Space atom followed by the complete name of Param's type symbol.
        /// DefineBindings maps this over Params, so for parameters whose type complete names are T1
        /// and T2 the method name is followed by Space, T1, Space and T2, appended in that order.
        /// </summary>
        public Flowable ExpandExpression(Environment env,Globals globals) {
            return (env.lookupVariable(TranslationSymbols.StringAppend)).apply(((Sexp)SharedAtoms.Space).cross(Compound.consFunc,MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName,Compound.nil),env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.Param).cross(Compound.consFunc,Compound.nil),null,globals)).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
        }
        /// <summary>
        /// Applies MapFunction to OldParamsArrow of the spliced Params and matches the first
        /// result. A PropDeclArrow form calls IsDotnetNonVirtualMethod with CompleteName,
        /// NewMapName, the result of calling Segment with no arguments, and PropertyKeyword. A
        /// NewDeclArrow form passes NewMapParams and MethodKeyword instead. Anything else yields
        /// FALSE.
        /// </summary>
        public Flowable ProcessSequence(Environment env,Globals globals) {
            Sexp mappedParams_t=env.lookupVariable(TranslationSymbols.MapFunction).apply(env.lookupVariable(TranslationSymbols.OldParamsArrow).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).getHead();
            Flowable label_0001_t=null;
            Frame label_0000_t=PairFrame.nil;
            // PropDeclArrow is tried before NewDeclArrow, so a value is never checked against both
            // shapes once the first one matches.
            if((label_0001_t=MatchPredicateForm(mappedParams_t,label_0000_t,env,globals))!=KStream.theEmptyStream) {
                env=env.adjoin((Frame)label_0001_t.getHead());
                return env.lookupVariable(TranslationSymbols.IsDotnetNonVirtualMethod).apply(env.lookupVariable(TranslationSymbols.CompleteName).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NewMapName).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Segment).apply(Compound.nil,null,globals).cross(Compound.consFunc,((Sexp)SharedAtoms.PropertyKeyword).cross(Compound.consFunc,Compound.nil)))),null,globals);
            }
            else if((label_0001_t=MatchAlternativeForm(mappedParams_t,label_0000_t,env,globals))!=KStream.theEmptyStream) {
                // The frame from MatchAlternativeForm supplies NewMapName and NewMapParams.
                // NewMapMods, MapNewBodyFunction and NewMapResultantType are bound too, but this
                // call does not read them.
                env=env.adjoin((Frame)label_0001_t.getHead());
                return env.lookupVariable(TranslationSymbols.IsDotnetNonVirtualMethod).apply(env.lookupVariable(TranslationSymbols.CompleteName).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NewMapName).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NewMapParams).cross(Compound.consFunc,((Sexp)SharedAtoms.MethodKeyword).cross(Compound.consFunc,Compound.nil)))),null,globals);
            }
            else if((label_0001_t=MatchNoDefinition(mappedParams_t,(Frame)PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                // Catch-all: a mapped value of any other shape gives FALSE.
                env=env.adjoin((Frame)label_0001_t.getHead());
                return Globals.FALSE;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher for ProcessSequence; it accepts any expression and returns the frame
        /// unchanged.
        /// </summary>
        public Flowable MatchNoDefinition(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// The accepted shape is (NewDeclArrow x (NewModsArrow mods...) name body...
        /// (NewParamsArrow params...) result...), where x is skipped without being bound.
        /// </summary>
        public Flowable MatchAlternativeForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.NewDeclArrow))!=null)
                return MatchAlternativeBody(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The first argument is skipped without a binding; a form with no arguments fails.
            if(exp!=Compound.nil)
                exp=exp.cdr;
            else return KStream.theEmptyStream;
            // The second argument must be a NewModsArrow form. Continuation 3 (BindFirstArgument)
            // matches what follows it.
            if(exp!=Compound.nil)
                return MatchPredicateFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds NewMapName to the next element and searches the remainder; an empty remainder
        /// fails.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil) {
                cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapName, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return BindArgumentList(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Segment search. MapNewBodyFunction is bound to a SegmentAtom from iseg up to exp, and at
        /// each position the element at exp must be a NewParamsArrow form. On the first hit it
        /// returns that frame interleaved with a promise (label 2), which restarts the search one
        /// element later from the saved frame s000__t. For (a b (NewParamsArrow p) r), the segment
        /// grows from empty to a, then to a b, where it matches and binds NewMapParams to p and
        /// NewMapResultantType to r.
        /// </summary>
        public Flowable BindArgumentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Frame s000__t=cframe;
            Flowable s001__t=null;
            // The same SegmentAtom object sits in the frame while the loop moves its end with
            // setEnd, so the bound segment ends where exp was when the match happened.
            SegmentAtom s002__t=new SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Binding(TranslationSymbols.MapNewBodyFunction,s002__t));
            // exp is advanced before setEnd in the loop step, so the segment always excludes the
            // element currently being tested.
            for(;exp!=Compound.nil;exp=exp.cdr,s002__t.setEnd(exp))
                if((s001__t=EvaluateArgumentList(exp,cframe,env,globals)) != KStream.theEmptyStream)
                    return s001__t.interleave(new GenericPromise(this,2,new object[]{exp,iseg,s000__t,env,globals}));
            // When the loop reaches the end, exp is nil and EvaluateArgumentList returns the empty
            // stream.
            return EvaluateArgumentList(exp,cframe,env,globals);
        }
        /// <summary>
        /// The head must be a NewParamsArrow form. Continuation 1 binds everything after it as
        /// NewMapResultantType.
        /// </summary>
        public Flowable EvaluateArgumentList(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp!=Compound.nil)
                return MatchArgumentFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
            return KStream.theEmptyStream;
        }
        public Flowable BindRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRuleSegmentFrame(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// NewMapResultantType covers all elements after the NewParamsArrow form as one segment
        /// ending at nil.
        /// </summary>
        public Flowable BindRuleSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapResultantType,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// NewParamsArrow functor check; when it passes, all its arguments are bound to
        /// NewMapParams.
        /// </summary>
        public Flowable MatchArgumentFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.NewParamsArrow))!=null)
                return BindRestSegment(((Compound) exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindNamedSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindNamedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // NewMapParams is one SegmentAtom over the whole argument list, so an empty list also
            // matches.
            cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapParams,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// NewModsArrow matcher used by MatchAlternativeBody. MatchBindingForm does the same for
        /// MatchPredicateArguments, and both bind all arguments to NewMapMods as one segment.
        /// </summary>
        public Flowable MatchPredicateFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.NewModsArrow))!=null)
                return MatchPredicateBody(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchPredicateBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPredicateSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindPredicateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapMods,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// The accepted shape is (PropDeclArrow (NewModsArrow mods...) name type), which binds
        /// NewMapMods, NewMapName and NewMapType.
        /// </summary>
        public Flowable MatchPredicateForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)TranslationSymbols.PropDeclArrow))!=null)
                return MatchPredicateArguments(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// An empty argument list fails. The first argument is matched by MatchBindingForm, and
        /// continuation 0 (BindTwoArguments) takes the rest.
        /// </summary>
        public Flowable MatchPredicateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp!=Compound.nil)
                return MatchBindingForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two elements must follow the modifiers form. For example, (name type) binds
        /// both, while (name) or (name type extra) fail.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length()==2) {
                cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapName,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapType,exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        public Flowable MatchBindingForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TranslationSymbols.NewModsArrow))!=null)
                return MatchBindingBody(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchBindingBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindBindingSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindBindingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(TranslationSymbols.NewMapMods,new SegmentAtom(exp,Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Closure 0 takes exactly two arguments, bound as PName and PClassification; other counts
        /// fail and go to apply's fallback.
        /// </summary>
        public Flowable BindPairArguments(Compound exp,Environment env,Globals globals) {
            Frame cframe=PairFrame.nil;
            if(exp.Length()==2) {
                cframe=cframe.addBinding(new Binding(TranslationSymbols.PName,exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(TranslationSymbols.PClassification,exp.car));
                exp=exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Copies PName into PropertyNameKey and PClassification into PropertyClassification, the
        /// latter first, and returns the result of the second setVariable.
        /// </summary>
        public Flowable InitializeCursor(Environment env,Globals globals) {
            (env.setVariable(TranslationSymbols.PropertyClassification,env.lookupVariable(TranslationSymbols.PClassification))).forceAllSolutions();
            return env.setVariable(TranslationSymbols.PropertyNameKey,env.lookupVariable(TranslationSymbols.PName));
        }
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction and GenericPromise labels 0 to 13.
        /// For flatmap continuations, arg is the frame or value produced by the previous step and
        /// state holds the saved expression, env and globals. For the promise labels 2, 7 and 9,
        /// arg is not read and the frame comes from state. Each cast assumes the state layout built
        /// where that label is created.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg) {
            Flowable label_t=null;
            switch(label) {
            // For the binding continuations, the incoming frame is extended with the bindings for
            // the remaining part of the expression.
            case 0:label_t=BindTwoArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            case 1:label_t=BindRuleSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            // Resumes BindArgumentList one element after the earlier hit, with the original
            // segment start iseg and the frame saved before MapNewBodyFunction was bound.
            case 2:label_t=BindArgumentList(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);break;
            case 3:label_t=BindFirstArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            // Labels 4, 5, 11 and 12 receive a condition value rather than a frame.
            case 4:label_t=ReduceConstant(arg,(Environment)state[0],(Globals)state[1]);break;
            case 5:label_t=ReduceIfFalse(arg,(Environment)state[0],(Globals)state[1]);break;
            case 6:label_t=BindSingleBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            // Labels 7 and 9 are the deferred keyword tests; they run with the frame captured
            // before the first alternative was tried.
            case 7:label_t=MatchFalseConstant((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
            case 8:label_t=MatchFlagList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            case 9:label_t=MatchLiteralTail((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
            case 10:label_t=BindSegmentArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            case 11:label_t=ReduceFalseValue(arg,(Environment)state[0],(Globals)state[1]);break;
            case 12:label_t=ReduceFalseCondition(arg,(Environment)state[0],(Globals)state[1]);break;
            case 13:label_t=BindMethodName((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
            }
            return label_t;
        }
        /// <summary>
        /// Selects the rule apply runs and is set only in the constructor. Id 0 sets
        /// PropertyClassification and PropertyNameKey, 1 runs DefineBindings, 2 builds parameter
        /// text and 3 runs RunQuery.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// globals is not kept; apply receives globals on every call instead.
        /// </summary>
        public RuleClosure2(int cid,Environment env,Globals globals):base(env) => closureid=cid;
        /// <summary>
        /// Matches args against the rule selected by closureid, runs that rule's body in env
        /// extended by the match frame, and returns the body's value.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals) {
            Flowable e = null;
            Flowable part_1 = null;
            switch(closureid) {
            // Used by DefineBindings through MapSegment, once per parameter.
            case 2:
                if((part_1=MatchSingleExpression(args,env,globals))!=KStream.theEmptyStream)
                    e=ExpandExpression(env.adjoin((Frame) part_1.getHead()),globals);
                break;
            case 3:
                // Closures 3 and 1 take no arguments. A nil args matches with an empty frame;
                // anything else fails.
                if(args==Compound.nil) {
                    part_1=PairFrame.nil;
                    e=RunQuery(env.adjoin((Frame) part_1.getHead()), globals);
                }
                else part_1=KStream.theEmptyStream;
                break;
            case 1:
                if(args == Compound.nil) {
                    part_1=PairFrame.nil;
                    e=DefineBindings(env.adjoin((Frame) part_1.getHead()), globals);
                }
                else part_1=KStream.theEmptyStream;
                break;
            // On a successful two-argument match, the PName and PClassification bindings are
            // visible to InitializeCursor through the adjoined env.
            case 0:
                if((part_1=BindPairArguments(args,env,globals))!=KStream.theEmptyStream)
                    e =InitializeCursor(env.adjoin((Frame) part_1.getHead()), globals);
                break;
            }
            // Runs only when the rule's argument match failed. If exp is CallXOperator the result
            // is the empty stream, and if exp is a SymbolAtom it is returned unevaluated. Any
            // other exp throws UnknownErrorException carrying exp's text, or "Out of the language"
            // when exp is null.
            if(part_1==KStream.theEmptyStream)
                if(exp==TranslationSymbols.CallXOperator)
                    e = KStream.theEmptyStream;
                else if(exp is SymbolAtom)
                    e = exp;
                else throw new exceptions.UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
            // On a successful match this is the value of the rule's body.
            return e;
        }
    }
}
