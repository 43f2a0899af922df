/*
 * Implements a closure atom whose behaviour is fixed by the id given at construction. apply sends
 * ids 1 and 3 through MatchSingleSymbol and then ProcessPairs, which nests calls on values looked
 * up in the environment. Inside ProcessPairs, ResolveHead picks one of two call shapes by checking
 * a looked-up expression against the m19182 functor. Id 0 accepts only an empty argument list and
 * runs BuildBindings, whose flatmap step calls back into ifmethod with labels 2098 and 2097. When
 * a match fails, apply falls back on its exp argument.
 */
using System;
namespace Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	using Symbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex.Symbols;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	
	/// <summary>
	/// apply has no env parameter, so it uses the env inherited from ClosureAtom, which the
	/// constructor passes to the base.
	/// </summary>
	public class ResolveClosure:ClosureAtom
	{
		
		/// <summary>
		/// cid goes into closureid and decides which branch apply takes for the life of the object.
		/// </summary>
		public ResolveClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Target of the ifinternalfunction built in BuildBindings, which is given labels 2098 and
		/// 2097; any other label returns null.
		/// </summary>
		public  override Flowable  ifmethod(int label, Environment env, Globals globals)
		{
			Flowable resultFlowable = null;
			switch (label)
			{
				
				case 2097: 
					resultFlowable = env.lookupVariable(Symbols.ListSymbol); 
					break;
				
				case 2098: 
					// Applies ApplySymbol's value to an empty argument list, stores the result in
					// ListSymbol, and returns what setVariable gives back.
					resultFlowable = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply((Compound) Compound.nil, (Flowable) null, globals)); 
					break;
				
			}
			return resultFlowable;
		}
		
		
		/// <summary>
		/// Succeeds with an empty frame only when args is a one-element list whose element, or the
		/// expression inside a typed expression, equals the language (Symbols.m18678 for closure 1,
		/// vb7 for closure 3); all other input, including nil, gives the empty stream.
		/// </summary>
		public  Flowable  MatchSingleSymbol(Compound exp, SymbolAtom language, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Exactly one element: non-nil with a nil cdr. For example, (x) goes on to the checks
			// below, while () and (x y) get the empty stream.
			if (((object) exp)!=((object) Compound.nil) && ((object) ((Compound) (exp)).cdr)==((object) Compound.nil))
			{
				
				Sexp expr = ((Compound) (exp)).car;
				if (expr.equalp((Sexp) language))
					return cframe;
				// Only one level of typed expression is unwrapped; the inner expression is
				// compared as it stands.
				if (expr.typedExpressionp( ))
				{
					if (expr.getExpression( ).equalp((Sexp) language))
						return cframe;
				}
				return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		public  Flowable  ProcessPairs(Environment env, Globals globals)
		{
			// Applies m18624 to two arguments: z119161 applied to a list holding FirstSymbol's
			// value, and ResolveHead's result. The cross calls with Compound.consFunc ending in
			// Compound.nil assemble these argument lists, and each apply gets null as its second
			// argument.
			return env.lookupVariable(Symbols.m18624).apply(env.lookupVariable(Symbols.z119161).apply(env.lookupVariable(Symbols.FirstSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ResolveHead(env, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		
		public  Flowable  ResolveHead(Environment env, Globals globals)
		{
			// Only the head of the stream from applying z119179 to TailSymbol's value is matched
			// below.
			Sexp pred = env.lookupVariable(Symbols.z119179).apply(env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).getHead( );
			Flowable m = null;
			
			Frame cframe = PairFrame.nil;
			if ((m=MatchFunctorFrame(pred, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				// Rebinding the local env makes every lookup after this go through the adjoined
				// frame.
				env = env.adjoin((Frame) m.getHead( ));
				return env.lookupVariable(Symbols.z118815).apply(env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.z118571).apply(env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Symbols.z119183).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), (Flowable) null, globals);
			}
			else
			 if ((m=ReturnFrame(pred, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) m.getHead( ));
				return env.lookupVariable(Symbols.z119161).apply(env.lookupVariable(Symbols.TailSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		
		public  Flowable  ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		} 
		
		
		/// <summary>
		/// Succeeds when wfeFunctorCheckExpression returns a non-null form for m19182 and
		/// ExtractFrame accepts that form's cdr; otherwise the result is the empty stream.
		/// </summary>
		public  Flowable  MatchFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m19182)) != null)
			{
				return ExtractFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Accepts only an empty remainder: nil returns cframe unchanged, anything else the empty
		/// stream.
		/// </summary>
		public  Flowable  ExtractFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp)==((object) Compound.nil))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		public  Flowable  BuildBindings(Environment env, Globals globals)
		{
			// Applies FlatMapSymbol's value to a list holding ListSymbol's value. The result is
			// then flatmapped through an ifinternalfunction that carries this closure, env,
			// globals and the ifmethod labels.
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), (Flowable) null, globals).flatmap((InternalFunction) new ifinternalfunction(2098, 2097, this, env, globals));
		}
		
		
		/// <summary>
		/// args is the call's argument list; exp is what the call falls back on when no branch
		/// matches.
		/// </summary>
		public  override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultFlowable = null;
			Flowable m = null;
			switch (closureid)
			{
				
				case 1: 
				case 3: 
					// 3 is the vb7 trans: the same %-form, as the module's other operators give.
					m = MatchSingleSymbol(args, closureid == 1 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					if (m != KStream.theEmptyStream)
						resultFlowable = ProcessPairs(env.adjoin((Frame) m.getHead( )), globals);
					break;
				
				case 0: 
					// Id 0 takes no arguments: a non-nil args sets m to the empty stream and drops
					// to the fallback below.
					if (((object) args)==((object) Compound.nil))
					{
						m = PairFrame.nil;
						resultFlowable = BuildBindings(env.adjoin((Frame) m.getHead( )), globals);
					}
					else
						m = KStream.theEmptyStream;
					break;
				
			}
			// A closureid other than 0, 1 or 3 leaves m null, so this block is skipped and null is
			// returned.
			if (m == KStream.theEmptyStream)
			{
				// After a failed match, EmptyMarkSymbol gives the empty stream and a SymbolAtom is
				// returned as the result. Anything else throws: for example, id 0 called with (x)
				// and a null exp throws UnknownErrorException with "Out of the language".
				if (((object) exp)==((object) Symbols.EmptyMarkSymbol))
					resultFlowable = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					resultFlowable = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString( ));
			}
			return resultFlowable;
		}
		private int closureid = 0;
	} // End of ResolveClosure
	
} // End of namespace Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
