/*
 * Runs one step of a compiled special form picked by an integer label and returns the step's
 * result as a Flowable. A step either yields a constant (TRUE, FALSE or nil), reads a variable
 * from env, applies a function value found in env to an argument list built from other env
 * variables, or calls a helper method of the partial class. A step that branches passes a value
 * through flatmap to an ifinternalfunction. That ifinternalfunction carries two more labels of
 * this same switch, so control comes back into ifmethod one case at a time and each chain of tests
 * is spread over many cases. Every continuation built here gets the same env and globals that came
 * in, so all steps of one chain share one environment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
    public partial class AssertSpecialForm:ClosureAtom
    {
        /// <summary>
        /// Dispatches on label. A label with no case leaves result at null, and null is what gets
        /// returned. The labels named by the ifinternalfunction calls below are all cases of this
        /// switch, so this method also serves as its own table of continuations.
        /// </summary>
        public override Flowable ifmethod(int label,Environment env,Globals globals)
        {
            Flowable result=null;
            // Every ifinternalfunction call here names an even label first and the odd label just
            // below it second, such as 916 and 915. Renumbering one case means updating each call
            // that names it.
            switch(label)
            {
                // Cases that only return Globals.TRUE or Globals.FALSE are the branch targets of
                // those ifinternalfunction calls; they hold no logic of their own.
                case(917):
                {
                    result=Globals.FALSE;
                }
                break;
                case(918):
                {
                    // InsideFunction goes to an ifinternalfunction whose labels 916 and 915 return
                    // FALSE and TRUE. The Flowable therefore ends in one of those two constants
                    // rather than in the raw variable value.
                    result=env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap(new ifinternalfunction(916,915,this,env,globals));
                }
                break;
                case(915):
                {
                    result=Globals.TRUE;
                }
                break;
                case(916):
                {
                    result=Globals.FALSE;
                }
                break;
                case(913):
                {
                    // Applies PercentFieldDecl to a two-element argument list. The nested cross
                    // calls with consFunc, ending in Compound.nil, put the arguments in the order
                    // NewName, ResValue. Case 914 makes the same call with NewName alone.
                    result=env.lookupVariable(SymbolRegistry.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.ResValueSymbol).cross(Compound.consFunc,Compound.nil)),null,globals);
                }
                break;
                case(914):
                {
                    result=env.lookupVariable(SymbolRegistry.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(911):
                {
                    // Arrow gets two arguments: Value, and the result of applying Id to (Name). Id
                    // runs while the list is being built, so its result, not Name itself, is the
                    // second argument. Case 912 drops that second argument.
                    result=env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.IdSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                }
                break;
                case(912):
                {
                    result=env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ValueSymbol).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(909):
                {
                    // Two stages. HasFinalModifier first flows through 892 and 891, and what comes
                    // out then flows through 894 and 893. Case 891 yields FALSE and 893 yields
                    // TRUE, so either stage can end the chain with a constant, while 892 and 894
                    // run further tests.
                    result=env.lookupVariable(SymbolRegistry.HasFinalModifierSymbol).flatmap(new ifinternalfunction(892,891,this,env,globals)).flatmap(new ifinternalfunction(894,893,this,env,globals));
                }
                break;
                case(910):
                {
                    result=RunAssertionRules(env,globals);
                }
                break;
                case(907):
                {
                    result=Globals.FALSE;
                }
                break;
                case(908):
                {
                    // Same shape as 909. InsideFunction is first reduced to a constant by 902 and
                    // 901. That constant then leads either to 904, which evaluates further, or to
                    // 903, which gives FALSE.
                    result=env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap(new ifinternalfunction(902,901,this,env,globals)).flatmap(new ifinternalfunction(904,903,this,env,globals));
                }
                break;
                case(905):
                {
                    result=Globals.TRUE;
                }
                break;
                case(906):
                {
                    result=Globals.FALSE;
                }
                break;
                case(903):
                {
                    result=Globals.FALSE;
                }
                break;
                case(904):
                {
                    // Evaluate's result passes through GenericInternalFunction with selector 6 and
                    // the same env and globals. What reaches the 900/899 branch is whatever that
                    // function yields, not Evaluate's value directly.
                    result=Evaluate(env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{env,globals})).flatmap(new ifinternalfunction(900,899,this,env,globals));
                }
                break;
                case(901):
                {
                    result=Globals.TRUE;
                }
                break;
                case(902):
                {
                    result=Globals.FALSE;
                }
                break;
                case(899):
                {
                    result=Globals.FALSE;
                }
                break;
                case(900):
                {
                    // Final test of the 908 chain. HasStaticFinalModifier is turned into one of
                    // the constants returned by 898 and 897.
                    result=env.lookupVariable(SymbolRegistry.HasStaticFinalModifierSymbol).flatmap(new ifinternalfunction(898,897,this,env,globals));
                }
                break;
                case(897):
                {
                    result=Globals.TRUE;
                }
                break;
                case(898):
                {
                    result=Globals.FALSE;
                }
                break;
                case(895):
                {
                    // Cases 895 and 896 yield the raw values of CallbackNewName and NewName. The
                    // identical pairs 867/868 and 837/838 do the same, so keep all three in step
                    // if the choice of name changes.
                    result=env.lookupVariable(SymbolRegistry.CallbackNewNameSymbol);
                }
                break;
                case(896):
                {
                    result=env.lookupVariable(SymbolRegistry.NewNameSymbol);
                }
                break;
                case(893):
                {
                    result=Globals.TRUE;
                }
                break;
                case(894):
                {
                    // Compares Dimensions with JavaTypeNames.Zero through the Equal function. The
                    // constant is cast to Sexp so it can take its place in the cross chain that
                    // builds the list (Dimensions Zero). The comparison then runs through 882/881,
                    // and that outcome through 884/883.
                    result=env.lookupVariable(SymbolRegistry.EqualSymbol).apply(env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc,((Sexp)JavaTypeNames.Zero).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(882,881,this,env,globals)).flatmap(new ifinternalfunction(884,883,this,env,globals));
                }
                break;
                case(891):
                {
                    result=Globals.FALSE;
                }
                break;
                case(892):
                {
                    // Tests InitializerOpt with EmptySegmentPredicate. Cases 888/887 turn the
                    // answer into a constant, and 890/889 then lead either to EvaluateAlternative
                    // or to FALSE.
                    result=env.lookupVariable(SymbolRegistry.EmptySegmentPredicateSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(888,887,this,env,globals)).flatmap(new ifinternalfunction(890,889,this,env,globals));
                }
                break;
                case(889):
                {
                    result=Globals.FALSE;
                }
                break;
                case(890):
                {
                    // EvaluateAlternative's result is itself reduced to TRUE or FALSE by 886 and
                    // 885, so this stage yields only a constant.
                    result=this.EvaluateAlternative(env,globals).flatmap(new ifinternalfunction(886,885,this,env,globals));
                }
                break;
                case(887):
                {
                    result=Globals.TRUE;
                }
                break;
                case(888):
                {
                    result=Globals.FALSE;
                }
                break;
                case(885):
                {
                    result=Globals.TRUE;
                }
                break;
                case(886):
                {
                    result=Globals.FALSE;
                }
                break;
                case(883):
                {
                    // Cases 883 and 884 are the two ends of the Dimensions chain started in 894:
                    // one runs ExecuteProgram, the other RetractAssertion.
                    result=ExecuteProgram(env,globals);
                }
                break;
                case(884):
                {
                    result=this.RetractAssertion(env,globals);
                }
                break;
                case(881):
                {
                    result=Globals.FALSE;
                }
                break;
                case(882):
                {
                    // Branches on TempInsideVisualClass with 880/879. Case 879 gives FALSE, while
                    // 880 applies IsVisualComponentType to (Type).
                    result=env.lookupVariable(SymbolRegistry.TempInsideVisualClassSymbol).flatmap(new ifinternalfunction(880,879,this,env,globals));
                }
                break;
                case(879):
                {
                    result=Globals.FALSE;
                }
                break;
                case(880):
                {
                    result=env.lookupVariable(SymbolRegistry.IsVisualComponentTypeSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(877):
                {
                    result=Globals.TRUE;
                }
                break;
                case(878):
                {
                    // Passes a new AssertSpecialForm, built with 2 and this same env and globals,
                    // to MapSegment as its first argument, with HashResult as the second.
                    result=env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(((Sexp)new AssertSpecialForm(2,env,globals)).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.HashResultSymbol).cross(Compound.consFunc,Compound.nil)),null,globals);
                }
                break;
                case(875):
                {
                    result=Globals.TRUE;
                }
                break;
                case(876):
                {
                    result=Globals.FALSE;
                }
                break;
                case(873):
                {
                    // Cases 873 and 874 both overwrite InstanceBlocks with Segment's result, and
                    // both build the list with appendFunc rather than consFunc. They differ only
                    // in order: 873 puts the current InstanceBlocks before Temp, while 874 puts
                    // Temp first.
                    result=env.setVariable(SymbolRegistry.InstanceBlocksSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.InstanceBlocksSymbol).cross(Compound.appendFunc,env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.appendFunc,Compound.nil)),null,globals));
                }
                break;
                case(874):
                {
                    result=env.setVariable(SymbolRegistry.InstanceBlocksSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.appendFunc,env.lookupVariable(SymbolRegistry.InstanceBlocksSymbol).cross(Compound.appendFunc,Compound.nil)),null,globals));
                }
                break;
                case(871):
                {
                    // IsSegmentInitializer leads either to 870 or to 869. Case 869 hands
                    // InitializerOpt straight to Arrow, while 870 first splits it with
                    // SegmentFirst and wraps the result in Segment.
                    result=IsSegmentInitializer(env,globals).flatmap(new ifinternalfunction(870,869,this,env,globals));
                }
                break;
                case(872):
                {
                    // Arrow gets three arguments in the order InitializerOpt, Dimensions, Type.
                    // Case 840 builds exactly the same call, and 869 and 839 are likewise
                    // identical to each other.
                    result=env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc,Compound.nil))),null,globals);
                }
                break;
                case(869):
                {
                    result=env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(870):
                {
                    // Evaluated from the inside out. SegmentFirst on (InitializerOpt) and Id on
                    // (Name) run first, their results become Arrow's two arguments, and Arrow's
                    // result is the only argument of Segment.
                    result=env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentFirstSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.IdSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(867):
                {
                    result=env.lookupVariable(SymbolRegistry.CallbackNewNameSymbol);
                }
                break;
                case(868):
                {
                    result=env.lookupVariable(SymbolRegistry.NewNameSymbol);
                }
                break;
                case(865):
                {
                    result=Globals.FALSE;
                }
                break;
                case(866):
                {
                    // Yields what MUtils.theexecuting returns for a one-element Compound holding
                    // InsideVisualClassSymbol, with CurrentClass as the second argument. Unlike
                    // 828, the result is returned without being applied.
                    result=MUtils.theexecuting(new Compound(SymbolRegistry.InsideVisualClassSymbol,Compound.nil),env.lookupVariable(SymbolRegistry.CurrentClassSymbol));
                }
                break;
                case(863):
                {
                    // Yields Compound.nil rather than a boolean constant. Its partner 864 runs
                    // RunAppendRules.
                    result=Compound.nil;
                }
                break;
                case(864):
                {
                    result=RunAppendRules(env,globals);
                }
                break;
                case(861):
                {
                    result=Globals.FALSE;
                }
                break;
                case(862):
                {
                    // Head of the longest chain here: InsideFunction, then IsJspClass in 858,
                    // EmptySegmentPredicate on InitializerOpt in 854, TestInitializerForm in 850
                    // and TestHeadMatch in 846. Each stage is reduced to a constant by a pair of
                    // constant cases. The next flatmap then leads either on to the next test or to
                    // a FALSE case, so a test runs only after the stage before it reaches its even
                    // label.
                    result=env.lookupVariable(SymbolRegistry.InsideFunctionSymbol).flatmap(new ifinternalfunction(856,855,this,env,globals)).flatmap(new ifinternalfunction(858,857,this,env,globals));
                }
                break;
                case(859):
                {
                    result=Globals.FALSE;
                }
                break;
                case(860):
                {
                    result=EvaluateJspDeclaration(env,globals);
                }
                break;
                case(857):
                {
                    result=Globals.FALSE;
                }
                break;
                case(858):
                {
                    // IsJspClass first passes through GenericInternalFunction with selector 1 and
                    // the same env and globals, and only then is it reduced by 852/851.
                    result=env.lookupVariable(SymbolRegistry.IsJspClassSymbol).flatmap(new GenericInternalFunction(this,1,new object[]{env,globals})).flatmap(new ifinternalfunction(852,851,this,env,globals)).flatmap(new ifinternalfunction(854,853,this,env,globals));
                }
                break;
                case(855):
                {
                    result=Globals.TRUE;
                }
                break;
                case(856):
                {
                    result=Globals.FALSE;
                }
                break;
                case(853):
                {
                    result=Globals.FALSE;
                }
                break;
                case(854):
                {
                    result=env.lookupVariable(SymbolRegistry.EmptySegmentPredicateSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(848,847,this,env,globals)).flatmap(new ifinternalfunction(850,849,this,env,globals));
                }
                break;
                case(851):
                {
                    result=Globals.TRUE;
                }
                break;
                case(852):
                {
                    result=Globals.FALSE;
                }
                break;
                case(849):
                {
                    result=Globals.FALSE;
                }
                break;
                case(850):
                {
                    result=TestInitializerForm(env,globals).flatmap(new ifinternalfunction(844,843,this,env,globals)).flatmap(new ifinternalfunction(846,845,this,env,globals));
                }
                break;
                case(847):
                {
                    result=Globals.TRUE;
                }
                break;
                case(848):
                {
                    result=Globals.FALSE;
                }
                break;
                case(845):
                {
                    result=Globals.FALSE;
                }
                break;
                case(846):
                {
                    // Last test of the 862 chain. Cases 842 and 841 turn TestHeadMatch's answer
                    // into FALSE or TRUE.
                    result=TestHeadMatch(env,globals).flatmap(new ifinternalfunction(842,841,this,env,globals));
                }
                break;
                case(843):
                {
                    result=Globals.TRUE;
                }
                break;
                case(844):
                {
                    result=Globals.FALSE;
                }
                break;
                case(841):
                {
                    result=Globals.TRUE;
                }
                break;
                case(842):
                {
                    result=Globals.FALSE;
                }
                break;
                case(839):
                {
                    result=env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(840):
                {
                    result=env.lookupVariable(SymbolRegistry.ArrowSymbol).apply(env.lookupVariable(SymbolRegistry.InitializerOptSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc,Compound.nil))),null,globals);
                }
                break;
                case(837):
                {
                    result=env.lookupVariable(SymbolRegistry.CallbackNewNameSymbol);
                }
                break;
                case(838):
                {
                    result=env.lookupVariable(SymbolRegistry.NewNameSymbol);
                }
                break;
                case(835):
                {
                    result=Globals.TRUE;
                }
                break;
                case(836):
                {
                    result=BuildPrefixedList(env,globals);
                }
                break;
                case(833):
                {
                    result=Globals.TRUE;
                }
                break;
                case(834):
                {
                    result=RunCollectionRules(env,globals);
                }
                break;
                case(831):
                {
                    result=Globals.TRUE;
                }
                break;
                case(832):
                {
                    // Calls AddNewVar with the arguments (NewName, Array(Type, Dimensions)). The
                    // Array call runs while the list is being built, so AddNewVar receives its
                    // result in place of Type.
                    result=env.lookupVariable(SymbolRegistry.AddNewVarSymbol).apply(env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.ArraySymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.DimensionsSymbol).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
                }
                break;
                case(829):
                {
                    result=Globals.TRUE;
                }
                break;
                case(830):
                {
                    result=Globals.FALSE;
                }
                break;
                case(827):
                {
                    result=Globals.TRUE;
                }
                break;
                case(828):
                {
                    // Unlike 866, the value that MUtils.theexecuting gives for
                    // InsertAxVariableSymbol on CurrentClass is applied at once to the argument
                    // list (Name).
                    result=MUtils.theexecuting(new Compound(SymbolRegistry.InsertAxVariableSymbol,Compound.nil),env.lookupVariable(SymbolRegistry.CurrentClassSymbol)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).cross(Compound.consFunc,Compound.nil),null,globals);
                }
                break;
                case(825):
                {
                    result=Globals.FALSE;
                }
                break;
                case(826):
                {
                    // InsideInterface is reduced to a constant by 820/819. Cases 822/821 then lead
                    // either to the inheritance check in 822 or to FALSE.
                    result=env.lookupVariable(SymbolRegistry.InsideInterfaceSymbol).flatmap(new ifinternalfunction(820,819,this,env,globals)).flatmap(new ifinternalfunction(822,821,this,env,globals));
                }
                break;
                case(823):
                {
                    result=Globals.TRUE;
                }
                break;
                case(824):
                {
                    result=Globals.FALSE;
                }
                break;
                case(821):
                {
                    result=Globals.FALSE;
                }
                break;
                case(822):
                {
                    // Looks up GetHandle on Type through MUtils.theexecuting and calls it with the
                    // empty argument list Compound.nil. Inherits then receives that handle first
                    // and AxHostHandle second.
                    result=env.lookupVariable(SymbolRegistry.InheritsSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.GetHandleSymbol,Compound.nil),env.lookupVariable(SymbolRegistry.TypeSymbol)).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.AxHostHandleSymbol).cross(Compound.consFunc,Compound.nil)),null,globals);
                }
                break;
                case(819):
                {
                    result=Globals.TRUE;
                }
                break;
                case(820):
                {
                    result=Globals.FALSE;
                }
                break;
            }
            // A label without a case reaches here with result still null, so the caller gets null
            // instead of a Flowable it could chain on.
            return result;
        }
    }
}
