/*
 * Builds an environment in stages: a type constructor fills it with state variables and closures,
 * and two closure classes pick their behaviour by an integer id. PairTypeConstructor.Register
 * declares a type and binds a new constructor under the functor. execbody then runs
 * DefineCoreFunctions, which runs DefineStateVariables, which runs DefineInitialState, so
 * variables are defined before later steps set them. BindingClosure3 and ExpansionClosure apply a
 * call the same way: match the arguments into a frame, adjoin it to the captured environment and
 * run one body method, or fall back on exp when the match fails.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public  class PairTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Declares m25080 as a type before building the constructor, whose own constructor also
		/// binds m25080 to the instance. The returned Flowable is the functor's definition and is
		/// not forced here.
		/// </summary>
		public static Flowable Register(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Keywords.m25080);
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Each step's result is forced with forceAllSolutions before the next call, so the steps
		/// run in order. The two setVariable calls after DefineCoreFunctions target m24430 and
		/// z124431, which DefineStateVariables first defines as nil.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			
			// Wraps m24474 alone in a compound and passes it, with the value of m25020, to
			// MUtils.theexecuting. The result is applied to a one-element list holding the value
			// of m25022.
			MUtils.theexecuting(new Compound(Keywords.m24474, Compound.nil), env.lookupVariable(Keywords.m25020)).apply(env.lookupVariable(Keywords.m25022).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			DefineCoreFunctions(env, globals).forceAllSolutions();
			env.setVariable(Keywords.m24430, Primitives.z125059).forceAllSolutions();
			env.setVariable(Keywords.z124431, Primitives.m25060).forceAllSolutions();
			env.defineVariable(Keywords.z124489, new RecordClosure(2, env, globals));
		}
		
		/// <summary>
		/// Runs DefineStateVariables first, so the variables set here already exist. m24466, first
		/// bound to PairStreamClosure 4, is replaced with Globals.FALSE. That last Flowable is
		/// returned unforced, and execbody forces it.
		/// </summary>
		public  Flowable DefineCoreFunctions(Environment env, Globals globals)
		{
			
			DefineStateVariables(env, globals).forceAllSolutions();
			env.setVariable(Keywords.z124423, env.lookupVariable(Keywords.m24484)).forceAllSolutions();
			env.setVariable(Keywords.m24432, Primitives.z124485).forceAllSolutions();
			env.setVariable(Keywords.z124433, Primitives.m24486).forceAllSolutions();
			return env.setVariable(Keywords.m24466, Globals.FALSE);
		}
		
		/// <summary>
		/// Defines m24430, z124431, m24432, z124433 and m24434 as nil; DefineCoreFunctions and
		/// execbody later overwrite all but m24434. z124437 takes the result of applying m24438 to
		/// an empty list once, here, and BindingClosure3's AssignTarget can overwrite it later. The
		/// closure ids used are ListStreamClosure 1 and 3, PairStreamClosure 0, 2 and 4, and
		/// RecordClosure 0 and 1.
		/// </summary>
		public  Flowable DefineStateVariables(Environment env, Globals globals)
		{
			
			DefineInitialState(env, globals).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24430, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.z124431, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24432, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.z124433, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24434, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.z124435, env.lookupVariable(Keywords.m24436))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.z124437, env.lookupVariable(Keywords.m24438).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.z124439, new ListStreamClosure(1, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24446, new ListStreamClosure(3, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24454, new PairStreamClosure(0, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24460, new PairStreamClosure(2, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24466, new PairStreamClosure(4, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Keywords.m24474, new RecordClosure(0, env, globals))).forceAllSolutions();
			return env.defineVariable(Keywords.z124479, new RecordClosure(1, env, globals));
		}
		
		/// <summary>
		/// Defines z124423 as nil so DefineCoreFunctions can later set it to the value of m24484.
		/// </summary>
		public  Flowable DefineInitialState(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Keywords.z124423, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Keywords.m24424, new ListStreamClosure(0, env, globals));
		}
		
		/// <summary>
		/// Accepts only a compound of exactly two elements. For (a b) it binds m25020 to a and
		/// z125021 to b and returns that frame. For (a) or (a b c) it returns the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp.Length() == 2)
			{
				result = result.addBinding(new Binding(Keywords.m25020, exp.car));
				exp = exp.cdr;
				result = result.addBinding(new Binding(Keywords.z125021, exp.car));
				exp = exp.cdr;
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes m25066 to the base constructor, then binds m25080 to this instance in e. The type
		/// symbol and Register's functor therefore refer to the same object.
		/// </summary>
		public PairTypeConstructor(Environment e, Globals g) : base(Keywords.m25066)
		{
			env = e;
			globals = g;
			type = Keywords.m25080;
			e.defineVariable(Keywords.m25080, this);
		}
	}
	
	/// <summary>
	/// Each closureid from 0 to 2 expects exactly one argument and binds it under a different name
	/// before running its body.
	/// </summary>
	public class BindingClosure3 : ClosureAtom
	{
		/// <summary>
		/// Only the head frame of the match is adjoined to the captured env. With closureid 1 and
		/// args (x), z124481 is bound to x and AssignTarget sets z124437 to x. An id outside 0 to 2
		/// leaves result and internalmatching null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable internalmatching = null; 
			switch (closureid)
			{
				
				case 2: 
					internalmatching = MatchSingleArgument(args, env, globals);
					if (internalmatching != KStream.theEmptyStream)
						result = InvokeDeferred(env.adjoin(((Frame) internalmatching.getHead())), globals);
					break;
				
				case 1: 
					internalmatching = MatchSingleTarget(args, env, globals);
					if (internalmatching != KStream.theEmptyStream)
						result = AssignTarget(env.adjoin(((Frame) internalmatching.getHead())), globals);
					break;
				
				case 0: 
					internalmatching = MatchSingleSource(args, env, globals);
					if (internalmatching != KStream.theEmptyStream)
						result = ReturnNil(env.adjoin(((Frame) internalmatching.getHead())), globals);
					break;
				}
			
			// On a failed match, exp equal to z125079 gives the empty stream and any other symbol
			// atom is returned as is. Any other exp throws with its text, or with "Out of the
			// language" when exp is null.
			if (internalmatching == KStream.theEmptyStream)
				if (exp == Keywords.z125079)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			
			return result;
		}
		
		/// <summary>
		/// Succeeds only on a one-element list. Nil fails the first test, and (x y) fails because
		/// its cdr is not nil.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil; 
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{					
				result = result.addBinding(new Binding(Keywords.m24494, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable InvokeDeferred(Environment env, Globals globals)
		{
			// The result comes only from applying z125009 to an empty argument list.
			return env.lookupVariable(Keywords.z125009).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchSingleTarget(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil; 
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{					
				result = result.addBinding(new Binding(Keywords.z124481, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns setVariable's Flowable, so the caller decides when it is forced.
		/// </summary>
		public Flowable AssignTarget(Environment env, Globals globals)
		{
			return env.setVariable(Keywords.z124437, env.lookupVariable(Keywords.z124481));
		}
		
		public Flowable MatchSingleSource(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil; 
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{					
				result = result.addBinding(new Binding(Keywords.m24478, exp.car));
				return result;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the empty list whatever argument was bound.
		/// </summary>
		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Set once by the constructor and read only by apply's switch.
		/// </summary>
		private int closureid = 0;
		
		public BindingClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
	}

	/// <summary>
	/// Ids 5, 3 and 1 run an Expand method. Ids 4, 2 and 0 run a Start method, which builds a fresh
	/// closure with the id one higher.
	/// </summary>
	public class ExpansionClosure : ClosureAtom
	{
		private int closureid = 0;
		
		/// <summary>
		/// Every case matches only an empty argument list and then adjoins the head of
		/// PairFrame.nil. Any arguments fall through to the same exp fallback as BindingClosure3.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{	
			Flowable result = null;
			Flowable internalmatching = null;				
			switch (closureid)
			{
				
				case 5: 
					if (args == Compound.nil)
					{
						internalmatching = PairFrame.nil;
						result = ExpandPrimary(env.adjoin(((Frame) internalmatching.getHead())), globals);
					}
					else
						internalmatching = KStream.theEmptyStream;
					break;
				
				case 3: 
					if (args == Compound.nil)
					{
						internalmatching = PairFrame.nil;
						result = ExpandSecondary(env.adjoin(((Frame) internalmatching.getHead())), globals);
					}
					else
						internalmatching = KStream.theEmptyStream;
					break;
				
				case 1: 
					if (args == Compound.nil)
					{
						internalmatching = PairFrame.nil;
						result = ExpandTertiary(env.adjoin(((Frame) internalmatching.getHead())), globals);
					}
					else
						internalmatching = KStream.theEmptyStream;
					break;
				
				case 4: 
					if (args == Compound.nil)
					{
						internalmatching = PairFrame.nil;
						result = StartExpandPrimary(env.adjoin(((Frame) internalmatching.getHead())), globals);
					}
					else
						internalmatching = KStream.theEmptyStream;
					break;
				
				case 2: 
					if (args == Compound.nil)
					{
						internalmatching = PairFrame.nil;
						result = StartExpandSecondary(env.adjoin(((Frame) internalmatching.getHead())), globals);
					}
					else
						internalmatching = KStream.theEmptyStream;
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						internalmatching = PairFrame.nil;
						result = StartExpandTertiary(env.adjoin(((Frame) internalmatching.getHead())), globals);
					}
					else
						internalmatching = KStream.theEmptyStream;
					break;
				}
			
			if (internalmatching == KStream.theEmptyStream)
				if (exp == Keywords.z125079)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			
			return result;
		}
		
		/// <summary>
		/// Labels come in pairs handed to ifinternalfunction by the Expand methods. 2727, 2729 and
		/// 2731 all return the value of m24442. 2728, 2730 and 2732 apply z124439 to no arguments,
		/// wrap the result in a one-element list, pass it to z124457, z124463 or z124471, and set
		/// m24432, z124433 or m24434 to the outcome.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null; 
			
			switch (label)
			{
				
				case 2731: 
					result = env.lookupVariable(Keywords.m24442);
					break;
				
				case 2732: 
					result = env.setVariable(Keywords.m24434, env.lookupVariable(Keywords.z124471).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals));
					break;
				
				case 2729: 
					result = env.lookupVariable(Keywords.m24442);
					break;
				
				case 2730: 
					result = env.setVariable(Keywords.z124433, env.lookupVariable(Keywords.z124463).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals));
					break;
				
				case 2727: 
					result = env.lookupVariable(Keywords.m24442);
					break;
				
				case 2728: 
					result = env.setVariable(Keywords.m24432, env.lookupVariable(Keywords.z124457).apply((env.lookupVariable(Keywords.z124439).apply(Compound.nil, null, globals)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals));
					break;
				}
			
			return result;
		}
		
		/// <summary>
		/// Copies m24434 into a new m24442 in the adjoined env and applies m24428 to a one-element
		/// list of it. Each solution is flatmapped through labels 2732 and 2731, and 2732 writes
		/// back into m24434.
		/// </summary>
		public Flowable ExpandPrimary(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24434))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2732, 2731, this, env, globals));
		}
		
		/// <summary>
		/// Applies a new id 5 closure with no arguments, so its case 5 matches and runs
		/// ExpandPrimary in the env passed here.
		/// </summary>
		public Flowable StartExpandPrimary(Environment env, Globals globals)
		{
			return (new ExpansionClosure(5, env, globals)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Same shape as ExpandPrimary, but over z124433 with labels 2730 and 2729.
		/// </summary>
		public Flowable ExpandSecondary(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.z124433))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2730, 2729, this, env, globals));
		}
		
		public Flowable StartExpandSecondary(Environment env, Globals globals)
		{
			return (new ExpansionClosure(3, env, globals)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Same shape as ExpandPrimary, but over m24432 with labels 2728 and 2727.
		/// </summary>
		public Flowable ExpandTertiary(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(Keywords.m24442, env.lookupVariable(Keywords.m24432))).forceAllSolutions();
			return env.lookupVariable(Keywords.m24428).apply(env.lookupVariable(Keywords.m24442).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2728, 2727, this, env, globals));
		}
		
		public Flowable StartExpandTertiary(Environment env, Globals globals)
		{
			return (new ExpansionClosure(1, env, globals)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// The id is fixed for the closure's life and chooses both the match rule and the body in
		/// apply.
		/// </summary>
		public ExpansionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
	}
}
