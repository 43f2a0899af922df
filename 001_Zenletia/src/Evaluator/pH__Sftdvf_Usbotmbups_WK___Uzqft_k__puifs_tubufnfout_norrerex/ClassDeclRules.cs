/*
 * Registers a statement type constructor in an environment and, when its body is executed, binds a
 * set of rule values derived from which statement symbol the head of the catch-declaration symbol
 * matches. Install declares the type symbol and binds a new instance under the caller's functor,
 * while the constructor itself also binds the statement symbol to the instance. execbody calls
 * InstallRules, which asks ApplyRuleForms for a list of Segment results, passes it to the function
 * bound to the embedded-comments declaration symbol, and defines closures alongside it, forcing
 * the definition results as it goes. ApplyRuleForms runs fourteen symbol tests and a catch-all in
 * a fixed order, and the first non-empty match decides how many Segment applications the list
 * holds. match separately splits a two-element compound into parameter and block bindings.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
    /// <summary>
    /// The environment and globals are stored at construction, but execbody, InstallRules and
    /// ApplyRuleForms work with the env and globals passed to each call, which shadow these fields.
    /// </summary>
    public class ClassDeclRules : TypeConstructor
    {

    /// <summary>
    /// The base constructor receives the catch-declaration symbol, whereas the type field below is
    /// given the statement symbol.
    /// </summary>
    public ClassDeclRules(Environment env, Globals globals) : base(StatementSymbols.CatchDeclSymbol)
    {
	    this.env = env;
	    this.globals = globals;
        this.type= StatementSymbols.VjStatementSymbol;
	    // Because this definition happens inside the constructor, every new instance defines the
	    // statement symbol again in the environment it is given.
	    env.defineVariable(StatementSymbols.VjStatementSymbol, (Flowable)this);
    }
    
    /// <summary>
    /// The type is declared first, then the instance is built (its constructor defines the
    /// statement symbol), and finally the instance is bound under functor; the return value is
    /// whatever defineVariable yields for that last binding.
    /// </summary>
    public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
    {
	    env.declareType(StatementSymbols.VjStatementSymbol);        
        return env.defineVariable(functor, (Flowable)new ClassDeclRules(env, globals));        
    }

    /// <summary>
    /// Rule installation is run to completion before the two TransSymbol closures are created, so
    /// the embedded-comments bindings are already in env when those closures capture it.
    /// </summary>
    public override void execbody(Environment env, Globals globals)
    {
    	// InstallRules returns the GetEmbeddedCommentsSymbol definition unforced, and this call is
    	// what forces it.
    	InstallRules(env, globals).forceAllSolutions();
    	// Both closures are defined under TransSymbol in the same env, index 2 first and index 3
    	// second; what a later lookup of TransSymbol finds depends on how defineVariable handles a
    	// repeated symbol.
    	env.defineVariable(StatementSymbols.TransSymbol, new RuleClosure(2, env, globals));
    	env.defineVariable(StatementSymbols.TransSymbol, new RuleClosure(3, env, globals));
    }

    /// <summary>
    /// Defines three symbols in order: EmbeddedCommentsSymbol gets the result of applying the
    /// function bound to EmbeddedCommentsDeclSymbol to the ApplyRuleForms result combined with
    /// appendFunc from nil, SetEmbeddedCommentsSymbol gets closure 0, and GetEmbeddedCommentsSymbol
    /// gets closure 1. The first two are forced here; the third is returned for the caller to
    /// force. EmbeddedCommentsDeclSymbol must already be bound in env, and each Sexp cast throws
    /// InvalidCastException if defineVariable returns something else.
    /// </summary>
    public Flowable InstallRules(Environment env, Globals globals)
    {
        ((Sexp)env.defineVariable(StatementSymbols.EmbeddedCommentsSymbol, env.lookupVariable(StatementSymbols.EmbeddedCommentsDeclSymbol).apply(ApplyRuleForms(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(StatementSymbols.SetEmbeddedCommentsSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
        return env.defineVariable(StatementSymbols.GetEmbeddedCommentsSymbol, new RuleClosure(1, env, globals));
    }

    /// <summary>
    /// Returns a nested application of the function bound to SegmentSymbol whose shape depends on
    /// which statement symbol the probed expression matches. The probe is always the head of
    /// CatchDeclSymbol, not an argument, so the branch chosen depends only on that symbol. Tests
    /// run in order and the first whose result is not the empty stream wins, so the order decides
    /// the shape if more than one test would succeed.
    /// </summary>
    public Flowable ApplyRuleForms(Environment env, Globals globals)
    {
        // Casting the symbol to Sexp throws InvalidCastException if it is not one.
        Sexp expr = ((Sexp)StatementSymbols.CatchDeclSymbol).getHead();
        Flowable matches = null;
        Frame cframe = PairFrame.nil;
        // The while test leads to Segment applied to a two-element list of Segment(nil) results;
        // the finally, synchronized, for and switch branches build the same two-element shape.
        if ((matches = MatchFormOne(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // The match result's head is cast through object to Frame, so a head of another type
            // fails only at run time with InvalidCastException; the Segment lookups below resolve
            // in this extended env.
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil)), null, globals);
        }
        else if ((matches = MatchFormTwo(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            // The try branch builds a one-element list, the same shape as the class, interface,
            // method and label branches.
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil), null, globals);
        }
        else if ((matches = MatchFormThree(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            // The catch branch conses Segment(nil) three times onto nil and applies Segment to
            // that list. Example: a typed expression wrapping IfDeclSymbol fails the first five
            // tests, passes the sixth, and yields Segment applied to a list of three Segment(nil)
            // results.
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil))), null, globals);
        }
        else if ((matches = MatchFormFour(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil)), null, globals);
        }
        else if ((matches = MatchFormFive(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil)), null, globals);
        }
        else if ((matches = MatchFormSix(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil))), null, globals);
        }
        else if ((matches = MatchFormSeven(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil))), null, globals);
        }
        else if ((matches = MatchFormEight(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil)), null, globals);
        }
        else if ((matches = MatchFormNine(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil)), null, globals);
        }
        else if ((matches = MatchFormTen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            // The case branch returns Segment(nil) itself, not wrapped in a list, just as the
            // pass-through branch does.
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals);
        }
        else if ((matches = MatchFormEleven(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil), null, globals);
        }
        else if ((matches = MatchFormTwelve(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil), null, globals);
        }
        else if ((matches = MatchFormThirteen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil), null, globals);
        }
        else if ((matches = MatchFormFourteen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, (Compound)Compound.nil), null, globals);
        }
        else if ((matches = PassThroughForm(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            // PassThroughForm returns its frame without testing anything, so this branch receives
            // every expression the fourteen tests reject.
            env = env.adjoin((Frame)(object)matches.getHead());
            return env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals);
        }
        // Reached only when even the pass-through result compares equal to the empty stream.
        return Globals.FALSE;
    }

    /// <summary>
    /// Catch-all form: accepts any expression and returns the incoming frame unchanged.
    /// </summary>
    public Flowable PassThroughForm(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        {
            return cframe;
        }
    }

    /// <summary>
    /// Every MatchForm method follows one rule: succeed when expr equals its symbol directly, or
    /// when expr is a typed expression whose inner expression equals it, and otherwise return the
    /// empty stream. On success the incoming frame comes back unchanged, so no bindings are added;
    /// env and globals are never read.
    /// </summary>
    public Flowable MatchFormFourteen(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.LabelStatementSymbol))
        {
            // Because || short-circuits, getExpression is called only when typedExpressionp is
            // true, and an untyped expression that is not the symbol fails at once.
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.LabelStatementSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A method match makes ApplyRuleForms build a one-element Segment list.
    /// </summary>
    public Flowable MatchFormThirteen(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.MethodDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.MethodDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// An interface match makes ApplyRuleForms build a one-element Segment list.
    /// </summary>
    public Flowable MatchFormTwelve(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.InterfaceDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.InterfaceDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A class match makes ApplyRuleForms build a one-element Segment list.
    /// </summary>
    public Flowable MatchFormEleven(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.ClassDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.ClassDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A case match makes ApplyRuleForms return Segment(nil) directly, with no enclosing list.
    /// </summary>
    public Flowable MatchFormTen(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.CaseDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.CaseDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A switch match makes ApplyRuleForms build a two-element Segment list.
    /// </summary>
    public Flowable MatchFormNine(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.SwitchDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.SwitchDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A for match makes ApplyRuleForms build a two-element Segment list.
    /// </summary>
    public Flowable MatchFormEight(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.ForDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.ForDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A do match makes ApplyRuleForms build a three-element Segment list.
    /// </summary>
    public Flowable MatchFormSeven(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.DoDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.DoDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// An if match makes ApplyRuleForms build a three-element Segment list.
    /// </summary>
    public Flowable MatchFormSix(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.IfDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.IfDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A synchronized-block match makes ApplyRuleForms build a two-element Segment list.
    /// </summary>
    public Flowable MatchFormFive(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.SynchronizedBlockDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.SynchronizedBlockDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A finally match makes ApplyRuleForms build a two-element Segment list.
    /// </summary>
    public Flowable MatchFormFour(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.FinallyDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.FinallyDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A catch match makes ApplyRuleForms build a three-element Segment list.
    /// </summary>
    public Flowable MatchFormThree(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.CatchDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.CatchDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// A try match makes ApplyRuleForms build a one-element Segment list.
    /// </summary>
    public Flowable MatchFormTwo(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.TryDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.TryDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// Tried first by ApplyRuleForms, so a while match takes precedence over every other form.
    /// </summary>
    public Flowable MatchFormOne(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (!expr.equalp(StatementSymbols.WhileDeclSymbol))
        {
            if (((!expr.typedExpressionp()) || (!expr.getExpression().equalp(StatementSymbols.WhileDeclSymbol))))
            {
                return KStream.theEmptyStream;
            }
            
        }
        
        {
            return cframe;
        }
    }

    /// <summary>
    /// Accepts only a compound of exactly two elements, binding the first under ParameterSymbol and
    /// the second under BlockSymbol. Any other length, including zero or three, yields the empty
    /// stream and no frame. Example: a compound (p b) gives a frame binding ParameterSymbol to p
    /// and BlockSymbol to b.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        // The frame is built by reassigning the result of each addBinding call, cast back to
        // Frame, starting from the empty frame.
        Frame binds = PairFrame.nil;
        if (exp.Length() == 2)
        {
            {
				// exp.car is cast to Flowable, so an element of another type throws
				// InvalidCastException.
				binds = (Frame)binds.addBinding(new Binding(StatementSymbols.ParameterSymbol, (Flowable)exp.car));
            }
            // Advance to the second element before binding the block.
            exp = exp.cdr;
            {
				binds = (Frame)binds.addBinding(new Binding(StatementSymbols.BlockSymbol, (Flowable)exp.car));
            }
            exp = exp.cdr;
            // The returned frame holds exactly the two bindings made above.
            return binds;
        }
        else
        {
            // Signals a failed match to the caller through the same empty stream the form tests
            // use.
            return KStream.theEmptyStream;
        }
    }
}
}
