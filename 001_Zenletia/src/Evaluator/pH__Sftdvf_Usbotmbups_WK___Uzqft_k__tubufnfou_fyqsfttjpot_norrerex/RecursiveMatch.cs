/*
 * Decides whether an expression is a number, string or boolean literal. It binds the expression to
 * X in a frame and applies the predicate looked up for each test. smatch starts from the empty
 * PairFrame and calls MatchInterleaved, which runs the number test and interleaves it with a
 * promise. Label 4 of that promise runs the string test, which is in turn interleaved with a label
 * 3 promise for the boolean test. Each Extend method turns a predicate's answer into either the
 * matching frame or the empty stream, and call dispatches the deferred work by label.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	
	
	using SexpResult = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Property = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	/// <summary>Matches a literal that is a number, a string or a boolean.</summary>
	public class RecursiveMatch : Property
	{
	    /// <summary>
	    /// The number branch runs first. The promise carries exp and the incoming frame, so the
	    /// string and boolean branches each bind X again from that same starting frame.
	    /// </summary>
	    public SexpResult MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        Frame original = cframe;
	        SexpResult first = ExtendMatchFirst(BindExpressionInit(exp, cframe, env, globals), env, globals);
	        // Label 4 in call casts state[0] to state[3] as Sexp, Frame, Environment and Globals,
	        // so this array must keep that order.
	        return first.interleave(new GenericPromise(this, 4, new object[] { exp, original, env, globals }));
	    }

	    /// <summary>
	    /// The boolean branch, reached through label 3 of call after the string branch has been
	    /// scheduled.
	    /// </summary>
	    public SexpResult MatchAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        return ExtendMatch(BindExpression(exp, cframe, env, globals), env, globals);
	    }

	    /// <summary>
	    /// The string branch, reached through label 4 of call, which then defers the boolean branch
	    /// behind its own promise.
	    /// </summary>
	    public SexpResult MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        return ExtendMatchAlt(BindExpressionAlt(exp, cframe, env, globals), env, globals);
	    }

	    /// <summary>
	    /// All three Extend methods share this shape. An empty input stays empty, and the predicate
	    /// runs in env adjoined with the frame so that X is visible. The frame survives only where
	    /// the predicate does not yield FALSE.
	    /// </summary>
	    public SexpResult ExtendMatch(SexpResult matchresult, Environment env, Globals globals)
	    {
	        if (matchresult == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        SexpResult r = ApplyFirstRule(env.adjoin((Frame) matchresult), globals);
	        if (r == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        // A single result is tested directly: any value other than Globals.FALSE keeps the
	        // frame, and FALSE drops it. For example, the boolean predicate answering FALSE for a
	        // number leaves this branch empty.
	        if (r.isSingletonStream())
	            if (r != Globals.FALSE)
	                return matchresult;
	            else
	                return KStream.theEmptyStream;
	        // For a result with several elements, label 2 of call maps each element to either the
	        // captured frame or the empty stream.
	        return r.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
	    }

	    /// <summary>Boolean test on the bound expression.</summary>
	    public SexpResult ApplyFirstRule(Environment env, Globals globals)
	    {
	        // Looks up the predicate and X in the adjoined environment. It builds the argument by
	        // crossing X's value with Compound.consFunc and Compound.nil, then applies the
	        // predicate with a null second argument.
	        return env.lookupVariable(TranslatorSymbols.BooleanPredicate).apply(env.lookupVariable(TranslatorSymbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
	    }

	    /// <summary>
	    /// Returns the extended frame as the match result, and ExtendMatch casts it back to Frame
	    /// before adjoining it.
	    /// </summary>
	    public SexpResult BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, exp));
	        return cframe;
	    }

	    public SexpResult ExtendMatchAlt(SexpResult matchresult, Environment env, Globals globals)
	    {
	        if (matchresult == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        SexpResult r = ApplySecondRule(env.adjoin((Frame) matchresult), globals);
	        if (r == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        if (r.isSingletonStream())
	            if (r != Globals.FALSE)
	                return matchresult;
	            else
	                return KStream.theEmptyStream;
	        // Label 1 of call handles the string branch's results when there are several elements.
	        return r.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
	    }

	    /// <summary>String test on the bound expression.</summary>
	    public SexpResult ApplySecondRule(Environment env, Globals globals)
	    {
	        return env.lookupVariable(TranslatorSymbols.StringPredicate).apply(env.lookupVariable(TranslatorSymbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
	    }

	    public SexpResult BindExpressionAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, exp));
	        return cframe;
	    }

	    public SexpResult ExtendMatchFirst(SexpResult matchresult, Environment env, Globals globals)
	    {
	        if (matchresult == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        SexpResult r = ApplyThirdRule(env.adjoin((Frame) matchresult), globals);
	        if (r == KStream.theEmptyStream)
	            return KStream.theEmptyStream;
	        if (r.isSingletonStream())
	            if (r != Globals.FALSE)
	                return matchresult;
	            else
	                return KStream.theEmptyStream;
	        // Label 0 of call handles the number branch's results when there are several elements.
	        return r.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
	    }

	    /// <summary>Number test on the bound expression.</summary>
	    public SexpResult ApplyThirdRule(Environment env, Globals globals)
	    {
	        return env.lookupVariable(TranslatorSymbols.NumberPredicate).apply(env.lookupVariable(TranslatorSymbols.XSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
	    }

	    public SexpResult BindExpressionInit(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, exp));
	        return cframe;
	    }

	    /// <summary>
	    /// Dispatches the continuations for the promises and internal functions created above. For
	    /// each one, state holds what was captured when it was made.
	    /// </summary>
	    public override SexpResult call(int label, Object[] state, Sexp arg)
	    {
	        SexpResult r = null;
	        switch (label)
	        {
	            // Labels 0 to 2 filter one predicate value: a non-FALSE value yields the frame
	            // captured in state[0], and FALSE yields the empty stream.
	            case 0: 
	                if (arg != Globals.FALSE)
	                    r = (SexpResult) state[0];
	                else
	                    return KStream.theEmptyStream;
	                break;
	            case 1: 
	                if (arg != Globals.FALSE)
	                    r = (SexpResult) state[0];
	                else
	                    return KStream.theEmptyStream;
	                break;
	            case 2: 
	                if (arg != Globals.FALSE)
	                    r = (SexpResult) state[0];
	                else
	                    return KStream.theEmptyStream;
	                break;
	            case 3: 
	                r = MatchAndContinue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
	                break;
	            
	            // Runs the string branch and defers the boolean branch behind a label 3 promise
	            // with the same four state entries. Results therefore come from the number, string
	            // and boolean tests interleaved.
	            case 4: 
	                SexpResult ap = MatchTail((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
	                r = ap.interleave(new GenericPromise(this, 3, new object[] { state[0], state[1], state[2], state[3] }));
	                break;
	        }
	        // A label outside 0 to 4 matches no case and returns null.
	        return r;
	    }

	    /// <summary>
	    /// Stores the environment and globals, tags the type as VjLiteral and defines VjLiteral in
	    /// the environment as this matcher, so lookups of that symbol reach this object.
	    /// </summary>
	    public RecursiveMatch(Environment e, Globals g):base()
	    {
	        this.env = e;
	        this.globals = g;
	        this.type = TranslatorSymbols.VjLiteral;
	        this.env.defineVariable(TranslatorSymbols.VjLiteral, this);
	    }

	    // Overload match for environment and globals.
	    public override SexpResult smatch(Sexp exp, Environment env, Globals globals)
	    {
	        SexpResult resultado = null;
	        // Matching starts from the empty PairFrame, so a successful result carries X bound to
	        // exp on top of it.
	        Frame frm = PairFrame.nil;
	        resultado = MatchInterleaved(exp, frm, env, globals);
	        return resultado;
	    }
	}// end class RecursiveMatch
}
