/*
 * Takes the argument list passed to the closure, binds it under m42040 and dispatches on the head
 * of that value by trying three matchers in order. The first matcher accepts a z142061 form whose
 * single argument is a z142057 form with exactly two arguments. Those two arguments are bound as
 * z142053 and m42054 in a new frame, and two forced calls run before a final call builds the
 * result. The second matcher accepts a bare z142065 form and delegates to m42066 with no
 * arguments. If neither matches, the default frame decides between Compound.nil and Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{


using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

/// <summary>
/// A closure atom whose rule set is expanded into match and rule methods, all of which pass the
/// same environment and globals along.
/// </summary>
public class java_sql_DatabaseMetaData_getMaxSchemaNameLength : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

	/// <summary>
	/// The environment handed to the base constructor is the one apply later reads back as this.env
	/// when binding arguments.
	/// </summary>
	public java_sql_DatabaseMetaData_getMaxSchemaNameLength(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		: base(env)
	{
	}

	/// <summary>
	/// The exp parameter is not consulted; the result depends only on args and the captured
	/// environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

      // Binding into this.env rather than a fresh environment means rule bodies can still look up
      // anything captured when the closure was created.
      env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, this.env);
      return evaluateRules(env, globals);
	}
	/// <summary>
	/// Matchers are tried in a fixed order, and the first one that does not return
	/// KStream.theEmptyStream wins. A form accepted by the first pattern never reaches the second,
	/// even if both could apply.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{		
		// Only the head of the bound value is inspected, so any further elements of that stream
		// are ignored here.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable retObj=null;
		// Each matcher starts from the empty PairFrame.nil, so bindings from a failed attempt
		// never leak into the next one.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Success is signalled by returning the frame itself; theEmptyStream is the sole failure
		// marker used by every matcher below.
		if ((retObj=matchFirstPattern(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// The matched frame is adjoined so that z142053 and m42054 become visible to
			// applyFirstRule and the methods it calls.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retObj.getHead());
			return applyFirstRule(env,globals);

		}
		else if ((retObj=matchSecondPattern(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retObj.getHead());
			// No variables are bound by this pattern, so the adjoined frame adds nothing, and
			// m42066 is called with an empty argument list and a null expression.
			return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);

		}
		else if ((retObj=matchDefault(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)retObj.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	
	}
	/// <summary>
	/// Accepts any expression and leaves the frame unchanged, acting as the catch-all after the two
	/// real patterns.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
	/// <summary>
	/// Checks that the expression's functor is z142065 and then hands only its argument list to
	/// matchSecondPatternArgs.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065))!=null)
			return matchSecondPatternArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe,  env,  globals );
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// The pattern takes no arguments. For example, a z142065 form with one argument leaves a
		// one-element cdr here and fails.
		if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return cframe;
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Runs a side-effecting call and discards its value, then delegates to applyFirstRuleResult
	/// for the value actually returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		 // Innermost first: the value of m42616 and the constants xxxxx.m1824 and xxxxx.z143521
		 // are consed into a three-element list and passed to z142187. That result is wrapped as a
		 // one-element list and passed to m42186. forceAllSolutions makes the lazy stream evaluate
		 // in full before the next step runs.
		 env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42186).apply(env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142187).apply(env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42616).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.m1824).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.z143521).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, 
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
		// Runs with the same adjoined environment, so the bindings made by bindInnerPatternArgs
		// are still visible.
		return applyFirstRuleResult(env,globals);
	
	}
	/// <summary>
	/// Performs one more forced side-effecting call, then builds the closure's return value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyFirstRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		 // The value of z142601 is passed as a one-element list to m42512. Its result is forced
		 // and dropped, so only its effects matter.
		 env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42512).apply(env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142601).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
		// Returns m42088 applied to a two-element list. The first element is the result of z142091
		// called with the value bound to z142053, and the second is the constant xxxxx.z143523.
		// This stream is returned unforced.
		return env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42088).apply(env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142091).apply(env.lookupVariable( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc                  , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc
  , ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.z143523).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc                           , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
	
	}
	/// <summary>
	/// Outer layer of the first pattern: checks the z142061 functor, then matches its arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// wfeFunctorCheckExpression returns null on a functor mismatch, and a non-null result is
		// then treated as a Compound to reach its cdr.
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061))!=null)
			return matchFirstPatternArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe,  env,  globals );
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one argument. A nil list or a list with two or more elements yields
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		// The nil test comes first so that cdr is never read from Compound.nil.
		if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return matchInnerPattern( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe,  env,  globals );
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Middle layer: the single argument must itself be a z142057 form, whose argument list then
	/// goes to binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchInnerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{
		if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057))!=null)
			return bindInnerPatternArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe,  env,  globals );
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds positional arguments of the inner form into the frame built by the outer matchers.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindInnerPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
	{ 
// Arity must be exactly two. For example, given arguments (a b), z142053 is bound to a and m42054
// to b, while (a b c) has Length() 3 and fails without binding anything.
if (exp.Length()==2){
 // addBinding's result is reassigned, so the frame returned at the end carries both bindings.
 cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
 cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
	 return cframe;
}
// Returned whenever the arity check fails, which sends evaluateRules on to the second pattern.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}
}
