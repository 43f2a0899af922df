/*
 * Rewrites the declarations of an applet class as Kablok terms. Each RuleClosure instance is
 * picked by closureid and first binds its argument list into a frame. It then builds new Compound
 * terms from symbols looked up in the environment. Closure 1 checks the current class and, when
 * the checks allow, defines helper variables and puts generated fields, methods, event handlers
 * and parameter properties in front of the existing declarations. Closures 2 and 3 are mapped over
 * the applet parameter names to emit one property and one switch case per name, and closure 0
 * searches a declaration segment for a parameterless constructor method and rebuilds the parts
 * around it. Branches and continuations re-enter this class through ifmethod and call by numeric
 * label, so each label here must match the one passed to ifinternalfunction,
 * GenericInternalFunction or GenericPromise.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__Bqqmfut_norrerex
{
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
    using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
    using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    
    /// <summary>
    /// Each instance captures an Environment through the ClosureAtom base and acts as one of four
    /// rules chosen by closureid in apply; the remaining public methods are the pattern-match and
    /// body-building steps those rules call.
    /// </summary>
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Callback for ifinternalfunction: every conditional is created with two labels, and the
        /// runtime calls back here with one of them to get that branch's value, so labels come in
        /// pairs per conditional.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // Stays null for any label that none of the cases below handles.
            Flowable retval = null;
            switch(label)
            {
                // Labels 3764 and 3763 are the last conditional in EvaluateMatch: one branch
                // returns AppletDeclarations as closure 1 bound them, the other runs
                // DefineRuleVariables to extend them.
                case 3763:
                    retval = DefineRuleVariables(env, globals);
                    break;
                case 3764:
                    retval = env.lookupVariable(SymbolNames.AppletDeclarationsSymbol);
                    break;
                // Labels 3761 and 3762 form the middle conditional of EvaluateMatch; 3761 yields
                // FALSE without any query, while 3762 runs the IsAppletClass query on
                // CurrentClass.
                case 3761:
                    retval = Globals.FALSE;
                    break;
                case 3762:
                    // The IsAppletClass answer is mapped onto the global TRUE and FALSE constants
                    // through labels 3758 and 3757 before the next conditional in EvaluateMatch
                    // tests it.
                    retval = MUtils.theexecuting(new Compound(SymbolNames.IsAppletClassSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).flatmap(new ifinternalfunction(3758, 3757, this, env, globals));
                    break;
                // Labels 3760 and 3759 turn the NullCheck result for CurrentClass into the FALSE
                // and TRUE constants that the middle conditional of EvaluateMatch tests.
                case 3759:
                    retval = Globals.TRUE;
                    break;
                case 3760:
                    retval = Globals.FALSE;
                    break;
                // Labels 3758 and 3757 normalise the answer of the query started at label 3762.
                case 3757:
                    retval = Globals.TRUE;
                    break;
                case 3758:
                    retval = Globals.FALSE;
                    break;
                // Labels 3756 and 3755 are the second conditional for the GetParameter method in
                // DefineRuleVariables; 3755 gives an empty Segment, so appending it adds nothing
                // to the declarations.
                case 3755:
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals);
                    break;
                case 3756:
                    // Builds a one-element Segment holding a public method named by RenameIfNeeded
                    // over GetParameterText, ExpressionName, the class name joined with
                    // GetParameterDotText, and ZeroInteger. It returns Id(StringText) and takes
                    // one parameter named ParamNameText typed Dot(Id(SystemText), StringText). Its
                    // body is a Switch on that parameter: the cases come from mapping closure 3
                    // over the AppletParametersNames of CurrentClass, followed by a Default case
                    // that returns Null().
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.GetParameterText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.ExpressionNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.GetParameterDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.StringText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.VarSymbol).apply(AtomConstants.ParamNameText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AtomConstants.StringText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.SwitchSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.ParamNameText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(new RuleClosure(3, env, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.AppletParametersNamesSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.DefaultSymbol).apply(env.lookupVariable(SymbolNames.SeqTransitionSymbol).apply(env.lookupVariable(SymbolNames.ReturnSymbol).apply(env.lookupVariable(SymbolNames.NullSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
                // Labels 3754 and 3753 map the AppletHasGetParameterMethod answer onto TRUE and
                // FALSE before labels 3756 and 3755 choose between the generated method and an
                // empty Segment.
                case 3753:
                    retval = Globals.TRUE;
                    break;
                case 3754:
                    retval = Globals.FALSE;
                    break;
                // Label 3751 gives an empty Segment and label 3752 gives the generated stop
                // method; which one is chosen follows the AppletHasStopMethod answer.
                case 3751:
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals);
                    break;
                case 3752:
                    // One-element Segment with a public void method that takes no arguments and
                    // has an empty Seq body, named by RenameIfNeeded over StopText, MethodName,
                    // the class name joined with StopDotText, and ZeroInteger.
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.StopText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StopDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
                // Labels 3750 and 3749 map the AppletHasStopMethod answer onto TRUE and FALSE.
                case 3749:
                    retval = Globals.TRUE;
                    break;
                case 3750:
                    retval = Globals.FALSE;
                    break;
                // Label 3747 gives an empty Segment and label 3748 gives the generated start
                // method.
                case 3747:
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals);
                    break;
                case 3748:
                    // Same shape as the stop method but named from StartText and StartDotText; the
                    // start event handler in DefineRuleVariables calls a method renamed from these
                    // same three values, so the two must stay in step.
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.StartText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StartDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
                // Labels 3746 and 3745 map the AppletHasStartMethod answer onto TRUE and FALSE.
                case 3745:
                    retval = Globals.TRUE;
                    break;
                case 3746:
                    retval = Globals.FALSE;
                    break;
                // Label 3743 gives an empty Segment and label 3744 gives the generated IsActive
                // method.
                case 3743:
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals);
                    break;
                case 3744:
                    // Public method with a BooleanSymbol return type and no arguments whose body
                    // returns Id(GenerateIsActiveVarName). That variable is defined at the start
                    // of DefineRuleVariables, so this label only works after that definition has
                    // run.
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.IsActiveText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.IsActiveDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.BooleanSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.ReturnSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
                // Labels 3742 and 3741 map the AppletHasIsActiveMethod answer onto TRUE and FALSE.
                case 3741:
                    retval = Globals.TRUE;
                    break;
                case 3742:
                    retval = Globals.FALSE;
                    break;
                // Label 3739 gives an empty Segment and label 3740 gives the generated init
                // method.
                case 3739:
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals);
                    break;
                case 3740:
                    // Public void init method with no arguments and an empty Seq body, named by
                    // RenameIfNeeded over InitText, MethodName, the class name joined with
                    // InitDotText, and ZeroInteger.
                    retval = env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.InitText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.InitDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                break;
                // Labels 3738 and 3737 map the AppletHasInitMethod answer onto TRUE and FALSE.
                case 3737:
                    retval = Globals.TRUE;
                    break;
                case 3738:
                    retval = Globals.FALSE;
                    break;
            }
            return retval;
        }
        
        /// <summary>
        /// Argument matcher for closure 1: succeeds only for a list of exactly one element and
        /// binds it to AppletDeclarations in a fresh frame. For example, (d) binds d, while nil and
        /// (d e) both return the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame newEnv = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                newEnv = newEnv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.AppletDeclarationsSymbol, exp.car)
                    );
                // The frame itself serves as a one-solution stream; apply reads it back with
                // getHead and adjoins it to env.
                return newEnv;
            }
            
            // KStream.theEmptyStream is the failure signal, and callers compare against it by
            // reference.
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 1 as a chain of three conditionals: the NullCheck of CurrentClass
        /// decides whether the IsAppletClass query runs (labels 3760/3759, then 3762/3761), and
        /// that outcome selects between returning AppletDeclarations unchanged and
        /// DefineRuleVariables (labels 3764/3763). Each ifinternalfunction receives this closure
        /// and env, so ifmethod sees the binding made by BindSingleArgument.
        /// </summary>
        public Flowable EvaluateMatch(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.NullCheckSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3760, 3759, this, env, globals)).flatmap(new ifinternalfunction(3762, 3761, this, env, globals)).flatmap(new ifinternalfunction(3764, 3763, this, env, globals));
        }
        
        /// <summary>
        /// Defines three variables in env, each forced with forceAllSolutions before the next
        /// definition reads it: GenerateIsActiveVar from GetNewVar over IsActiveVarText,
        /// GenerateIsActiveVarName as the Name query on it, and AppletExtraDeclarations. That
        /// Segment conses fixed items and appends optional ones, in this order: optional init
        /// method, a private boolean field named GenerateIsActiveVarName set to True(), optional
        /// IsActive method, a private start event handler, optional start method, a private stop
        /// event handler, optional stop method, the per-parameter output of closure 2, and an
        /// optional GetParameter method.
        /// </summary>
        public Flowable DefineRuleVariables(Environment env, Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GenerateIsActiveVarSymbol, env.lookupVariable(SymbolNames.GetNewVarSymbol).apply(AtomConstants.IsActiveVarText.cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.GenerateIsActiveVarNameSymbol, MUtils.theexecuting(new Compound(SymbolNames.NameSymbol, Compound.nil), env.lookupVariable(SymbolNames.GenerateIsActiveVarSymbol)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.AppletExtraDeclarationsSymbol, env.lookupVariable(SymbolNames.SegmentSymbol).apply(MUtils.theexecuting(new Compound(SymbolNames.AppletHasInitMethodSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).flatmap(new ifinternalfunction(3738, 3737, this, env, globals)).flatmap(new ifinternalfunction(3740, 3739, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.FieldsDeclSymbol).apply(env.lookupVariable(SymbolNames.PrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.BooleanSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.FieldDeclSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TrueSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.AppletHasIsActiveMethodSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).flatmap(new ifinternalfunction(3742, 3741, this, env, globals)).flatmap(new ifinternalfunction(3744, 3743, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StartEventHandlerText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.DotText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StartEventHandlerText.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.VarSymbol).apply(AtomConstants.SenderText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AtomConstants.ObjectText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.VarSymbol).apply(AtomConstants.EventParamText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AtomConstants.EventArgsText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.CallSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.StartText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StartDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ParamSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.AppletHasStartMethodSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).flatmap(new ifinternalfunction(3746, 3745, this, env, globals)).flatmap(new ifinternalfunction(3748, 3747, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StopEventHandlerText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.DotText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StopEventHandlerText.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.VarSymbol).apply(AtomConstants.SenderText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AtomConstants.ObjectText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.VariableSymbol).apply(env.lookupVariable(SymbolNames.VarSymbol).apply(AtomConstants.EventParamText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, AtomConstants.EventArgsText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.CallSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(AtomConstants.StopText.cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc, AtomConstants.StopDotText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, AtomConstants.ZeroInteger.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ParamSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.AppletHasStopMethodSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).flatmap(new ifinternalfunction(3750, 3749, this, env, globals)).flatmap(new ifinternalfunction(3752, 3751, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(new RuleClosure(2, env, globals).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.AppletParametersNamesSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, MUtils.theexecuting(new Compound(SymbolNames.AppletHasGetParameterMethodSymbol, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassSymbol)).flatmap(new ifinternalfunction(3754, 3753, this, env, globals)).flatmap(new ifinternalfunction(3756, 3755, this, env, globals)).cross(Compound.appendFunc, Compound.nil))))))))), null, globals))).forceAllSolutions();
            // Each event handler is named by RenameIfNeeded over the class name joined with
            // StartEventHandlerText or StopEventHandlerText. It takes parameters named SenderText
            // and EventParamText, typed Dot(Id(SystemText), ObjectText) and Dot(Id(SystemText),
            // EventArgsText), and calls the renamed start or stop method with Param(). The result
            // passes GenerateIsActiveVarName and a Segment of the extra declarations followed by
            // the original AppletDeclarations to ModifyAppletDeclarations, so the generated items
            // come first.
            return env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.AppletExtraDeclarationsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.AppletDeclarationsSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Argument matcher for closure 3, with the same exactly-one-element rule as
        /// BindSingleArgument, binding the element to ParamPropertyName.
        /// </summary>
        public Flowable BindSymbolFrame(Compound exp, Environment env, Globals globals)
        {
            Frame newEnv = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                newEnv = newEnv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamPropertyNameSymbol, exp.car)
                    );
                return newEnv;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 3, run once per parameter name by the MapSegment call built at label
        /// 3756; it defines ParamName from ResolveBody and forces it before the Case below is
        /// built.
        /// </summary>
        public Flowable EvaluateRuleBody(Environment env, Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ParamNameSymbol, ResolveBody(env, globals))).forceAllSolutions();
            // Produces a Case labelled ParamName whose body returns Id(ParamPropertyName), with an
            // empty EmbeddedComments; these cases fill the Switch of the generated GetParameter
            // method.
            return env.lookupVariable(SymbolNames.CaseSymbol).apply(env.lookupVariable(SymbolNames.ParamNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SeqTransitionSymbol).apply(env.lookupVariable(SymbolNames.ReturnSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.ParamPropertyNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.EmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Derives the case label from ParamPropertyName: a StringAtom whose first character equals
        /// AtChar yields a String of the remaining characters, and any other value is returned as
        /// it is. For example, a string whose characters are AtChar, x, y binds ParamChars to the
        /// segment x y and returns String(x y).
        /// </summary>
        public Flowable ResolveBody(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolNames.ParamPropertyNameSymbol).getHead();
            Flowable ans = null;
            Frame cframe = PairFrame.nil;
            // The string pattern is tried first; only when it returns the empty stream does the
            // catch-all X binding below apply.
            if (( (ans = MatchStringAtom(head, cframe, env, globals)) != KStream.theEmptyStream))
            {
                // Adjoining the match frame makes ParamChars visible to the lookup on the next
                // line; reassigning the env parameter does not touch the caller's environment.
                env = env.adjoin(((Frame)(ans.getHead())));
                return env.lookupVariable(SymbolNames.StringSymbol).apply(env.lookupVariable(SymbolNames.ParamCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            else if (( (ans = BindOutputFrame(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
            {
                // BindOutputFrame returns the frame from addBinding rather than the empty stream,
                // so this branch accepts every head that the string pattern rejected.
                env = env.adjoin(((Frame)(ans.getHead())));
                return env.lookupVariable(SymbolNames.XSymbol);
            }
            
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Catch-all pattern for ResolveBody that binds the whole expression to X.
        /// </summary>
        public Flowable BindOutputFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.XSymbol, expr)
                );
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only on a StringAtom and matches its character list with MatchStringPattern;
        /// other atoms and compounds give the empty stream.
        /// </summary>
        public Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchStringPattern(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires a non-empty character list whose first element equals AtChar and drops that
        /// element; the remainder, which may be empty, goes to BindSegmentFrame. An empty string,
        /// or one that starts with any other character, fails.
        /// </summary>
        public Flowable MatchStringPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && exp.car.equalp(AtomConstants.AtChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParamChars to a SegmentAtom running from exp to the end of the list, which
        /// ResolveBody splices back into a String with appendFunc.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamCharsSymbol, new SegmentAtom(exp, Compound.nil))
                );
            return cframe;
        }
        
        /// <summary>
        /// Argument matcher for closure 2, with the same shape as BindSymbolFrame: exactly one
        /// element, bound to ParamPropertyName.
        /// </summary>
        public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame newEnv = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                newEnv = newEnv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamPropertyNameSymbol, exp.car)
                    );
                return newEnv;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 2, delegating directly to EvaluateTransform.
        /// </summary>
        public Flowable EvaluatePattern(Environment env, Globals globals)
        {
            return EvaluateTransform(env, globals);
        }
        
        /// <summary>
        /// Defines ParamVarName from ResolveHead and forces it, then builds a TempBlock of two
        /// declarations for one parameter: a private field of type Id(StringText) named
        /// ParamVarName, and a public property named ParamPropertyName of the same type with no
        /// arguments.
        /// </summary>
        public Flowable EvaluateTransform(Environment env, Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.ParamVarNameSymbol, ResolveHead(env, globals))).forceAllSolutions();
            // The getter returns Id(ParamVarName) and the setter assigns Id(ValueText) to it, so
            // the property reads and writes the field defined just above under the same name.
            return env.lookupVariable(SymbolNames.TempBlockSymbol).apply(env.lookupVariable(SymbolNames.FieldsDeclSymbol).apply(env.lookupVariable(SymbolNames.PrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.StringText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.FieldDeclSymbol).apply(env.lookupVariable(SymbolNames.ParamVarNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropertySymbol).apply(env.lookupVariable(SymbolNames.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ParamPropertyNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.StringText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.GetPropertySymbol).apply(env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.ReturnSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.ParamVarNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SetPropertySymbol).apply(env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.ParamVarNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.ValueText.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Works like ResolveBody, but first joins ParamPropertyName with VarText through
        /// StringAppend and matches the joined value. For example, a name whose characters are
        /// AtChar then p gives a String of p followed by the characters of VarText. A joined value
        /// that is not a StringAtom or that does not start with AtChar is returned unchanged
        /// through X.
        /// </summary>
        public Flowable ResolveHead(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.ParamPropertyNameSymbol).cross(Compound.consFunc, AtomConstants.VarText.cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable ans = null;
            Frame cframe = PairFrame.nil;
            // Tries the leading-AtChar string pattern before falling back to the catch-all X
            // binding.
            if (( (ans = MatchStringHead(head, cframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(ans.getHead())));
                return env.lookupVariable(SymbolNames.StringSymbol).apply(env.lookupVariable(SymbolNames.ParamCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            else if (( (ans = BindOutputFrameAlt(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(ans.getHead())));
                return env.lookupVariable(SymbolNames.XSymbol);
            }
            
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Catch-all pattern for ResolveHead that binds the whole expression to X.
        /// </summary>
        public Flowable BindOutputFrameAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.XSymbol, expr)
                );
            return cframe;
        }
        
        /// <summary>
        /// StringAtom gate for ResolveHead, behaving as MatchStringAtom does for ResolveBody.
        /// </summary>
        public Flowable MatchStringHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchStringCompound(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same leading-AtChar rule as MatchStringPattern: the list must be non-empty and start
        /// with AtChar, and that element is dropped.
        /// </summary>
        public Flowable MatchStringCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && exp.car.equalp(AtomConstants.AtChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            return BindSegmentAlt(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ParamChars to the characters after the leading AtChar, from exp to the end of the
        /// list.
        /// </summary>
        public Flowable BindSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ParamCharsSymbol, new SegmentAtom(exp, Compound.nil))
                );
            return cframe;
        }
        
        /// <summary>
        /// Argument matcher for closure 0: needs exactly two elements. It binds the first to
        /// GenerateIsActiveVarName and requires the second to be a SegmentAtom whose contents are
        /// then searched. One element, three elements, or a second element that is not a segment
        /// all give the empty stream.
        /// </summary>
        public Flowable MatchSegmentPair(Compound exp, Environment env, Globals globals)
        {
            Frame newEnv = PairFrame.nil;
            if (exp != Compound.nil)
            {
                newEnv = newEnv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.GenerateIsActiveVarNameSymbol, exp.car)
                    );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            // With the first element consumed, exactly one more must remain.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return MatchSegmentAtom(exp.car, newEnv, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unwraps the SegmentAtom's value list for the search; any other term fails.
        /// </summary>
        public Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentValue(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the split search with the whole list as both the current position and the segment
        /// start.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Looks through the list for each element that is a method with a parameterless
        /// Constructor. S1 is a SegmentAtom from iseg up to exp and is shared with the frame, so
        /// setEnd widens S1 as exp advances. For example, in the list a M b where only M matches,
        /// the try at a fails, exp moves to M and S1 becomes a. The match then binds MethodName,
        /// Args, Block and Rest from M, and binds S2 to b.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // envsave holds the frame without S1, so the deferred search can bind a fresh S1
            // instead of a second one.
            Frame envsave = cframe;
            Flowable res = null;
            // S1 starts empty, because its start and end are both the list head.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.S1Symbol, seg)
                );
            while (exp != Compound.nil)
            {
                if (( (res = FlatMapRest(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    // Returns the first solution now and interleaves a GenericPromise (call label
                    // 2) that resumes the search one element further on, so later matching methods
                    // are produced only as more solutions are demanded.
                    return res.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, envsave, env, globals}));
                }
                
                // setEnd mutates the SegmentAtom already bound in cframe, so the next try sees the
                // longer S1 without adding a new binding.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            
            // Reached with exp equal to nil, where FlatMapRest returns the empty stream, so a list
            // with no matching method yields no solutions.
            return FlatMapRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at exp as a method and, for each frame that produces, continues with
        /// call label 1, which binds the rest of the list after that element to S2.
        /// </summary>
        public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Target of call label 1; the list passed in is the tail after the matched method element.
        /// </summary>
        public Flowable MatchFunctorPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindConsSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to a SegmentAtom running from exp to the end of the list.
        /// </summary>
        public Flowable BindConsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.S2Symbol, new SegmentAtom(exp, Compound.nil))
                );
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a functor term headed by MethodSymbol, shown by
        /// WfeHelper.wfeFunctorCheckExpression returning non-null; the functor's argument list goes
        /// to MatchFunctorArgs.
        /// </summary>
        public Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MethodSymbol))) != null)
            {
                return MatchFunctorArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the method's first argument to MethodName and requires the second to be a
        /// Constructor with no arguments. For each frame that matches, call label 0 hands the
        /// remaining arguments to MatchPairArgs.
        /// </summary>
        public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.MethodNameSymbol, exp.car)
                    );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            if (exp != Compound.nil)
            {
                // The state array carries the arguments after the constructor, plus env and
                // globals, in the layout call label 0 expects.
                return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs at least two more arguments, bound to Args and Block; everything after them,
        /// possibly nothing, is bound to Rest as a segment. For example, the remaining list (a b c
        /// d) binds Args to a, Block to b and Rest to c d.
        /// </summary>
        public Flowable MatchPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgsSymbol, exp.car)
                    );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.BlockSymbol, exp.car)
                    );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.RestSymbol, new SegmentAtom(exp, Compound.nil))
                );
            return cframe;
        }
        
        /// <summary>
        /// The method's second argument must be a functor headed by ConstructorSymbol.
        /// </summary>
        public Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ConstructorSymbol))) != null)
            {
                return CheckEmptyTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty tail keeps the frame unchanged, so Constructor() succeeds while Constructor(x)
        /// fails.
        /// </summary>
        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Body of closure 0: returns a Segment that splices ModifyAppletDeclarations over
        /// GenerateIsActiveVarName and S1, then one rebuilt method, then ModifyAppletDeclarations
        /// over S2. The rebuilt method keeps MethodName, Args and the spliced Rest, gets a fresh
        /// Constructor(), and takes EvaluateLeadingBinding's result in place of Block.
        /// </summary>
        public Flowable EvaluateSegmentRule(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.S1Symbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.MethodSymbol).apply(env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ConstructorSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ArgsSymbol).cross(Compound.consFunc, EvaluateLeadingBinding(env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.RestSymbol).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.S2Symbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Rebuilds Block: when it is a Seq functor, its statements are bound to Stats and returned
        /// in a new Seq; any other block is returned as it is through the X binding.
        /// </summary>
        public Flowable EvaluateLeadingBinding(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolNames.BlockSymbol).getHead();
            Flowable ans = null;
            Frame cframe = PairFrame.nil;
            if (( (ans = MatchFunctorMarker(head, cframe, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(ans.getHead())));
                return env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.StatsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            else if (( (ans = BindFrameOutput(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(ans.getHead())));
                return env.lookupVariable(SymbolNames.XSymbol);
            }
            
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Catch-all pattern for EvaluateLeadingBinding that binds the whole block to X.
        /// </summary>
        public Flowable BindFrameOutput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.XSymbol, expr)
                );
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a functor headed by SeqSymbol and passes its arguments on.
        /// </summary>
        public Flowable MatchFunctorMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqSymbol))) != null)
            {
                return MatchMarkerArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMarkerSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Stats to every Seq argument, from exp to the end of the list.
        /// </summary>
        public Flowable BindMarkerSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.StatsSymbol, new SegmentAtom(exp, Compound.nil))
                );
            return cframe;
        }
        
        /// <summary>
        /// Continuation entry used by GenericInternalFunction, GenericPromise and apply; state
        /// holds the values captured at creation, and arg is the frame produced by the previous
        /// step. Labels 0 and 1 expect {remaining list, env, globals}, label 2 expects {list
        /// position, segment start, saved frame, env, globals} and ignores arg, and label 3 expects
        /// {globals}.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                case 0:
                    result = MatchPairArgs(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 1:
                    result = MatchFunctorPair(((Compound)state[0]), ((Frame)(arg)), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 2:
                    // Resumes InterleaveSegments one element past the position where the earlier
                    // solution was found, starting from the saved frame that lacks S1.
                    result = InterleaveSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 3:
                    // Adjoins the solution frame to this closure's captured env field, not to a
                    // value from state, and stores the result in the static
                    // InternalFunction.addjoinresult before evaluating the segment rule with it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = EvaluateSegmentRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four rules apply runs; it is set only by the constructor.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// cid picks the rule and env goes to the base class; globals is not stored here, because
        /// each call receives it again.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid: the matching Bind or Match method turns args into a
        /// frame, and if that is not the empty stream the body runs in env extended with the first
        /// frame. Closure 0 instead maps every solution through call label 3 when exp is
        /// CallXOperatorSymbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable partialres = null;
            switch(this.closureid)
            {
                case 3:
                    partialres = BindSymbolFrame(args, env, globals);
                    if (( partialres != KStream.theEmptyStream ))
                        retval = EvaluateRuleBody(env.adjoin(((Frame)(partialres.getHead()))), globals);
                    break;
                case 2:
                    partialres = BindSingleSymbol(args, env, globals);
                    if (( partialres != KStream.theEmptyStream ))
                        retval = EvaluatePattern(env.adjoin(((Frame)(partialres.getHead()))), globals);
                    break;
                case 1:
                    partialres = BindSingleArgument(args, env, globals);
                    if (( partialres != KStream.theEmptyStream ))
                        retval = EvaluateMatch(env.adjoin(((Frame)(partialres.getHead()))), globals);
                    break;
                // Direct evaluation of closure 0 uses only the first split the segment search
                // finds, while the CallXOperatorSymbol path yields one rebuilt Segment per split.
                case 0:
                    partialres = MatchSegmentPair(args, env, globals);
                    if (( partialres != KStream.theEmptyStream ))
                        if (( exp != SymbolNames.CallXOperatorSymbol ))
                            retval = EvaluateSegmentRule(env.adjoin(((Frame)(partialres.getHead()))), globals);
                        else
                            retval = partialres.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
                    break;
                default:
                    break;
            }
            // On a failed match, CallXOperatorSymbol gets the empty stream, a SymbolAtom exp is
            // returned as the result, and anything else throws UnknownErrorException with exp's
            // text, or "Out of the language" when exp is null. An unknown closureid leaves
            // partialres null, so this block is skipped and null is returned.
            if (( partialres == KStream.theEmptyStream ))
                if (( exp == SymbolNames.CallXOperatorSymbol ))
                    retval = KStream.theEmptyStream;
                else
                    if (( exp is SymbolAtom ))
                        retval = exp;
                    else
                        throw new UnknownErrorException( ((exp==null)? "Out of the language": exp.ToString() ) );
            return retval;
        }
    }
}
