/*
 * Sets up a builtin type and the closures it exposes. The constructor binds itself under
 * TypeNameSymbol, and its execbody binds the following: nil under ListSymbol, a closure with id 0
 * under CoreSymbol, and closures with ids 1, 2 and 3 under ApplySymbol and ClosureSymbol. Each
 * closure's apply checks its arguments by id, adjoins the matched frame to its environment and
 * builds a call from variables looked up there. Arguments that fail the check are settled by exp
 * instead.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System.Reflection.Emit;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    public  class ListClosure : ClosureAtom
    {
		/// <summary>
		/// ListEntries creates ifinternalfunction callbacks with labels 2056 and 2055, and those
		/// callbacks come back here. Label 2055 reads ListSymbol, 2056 rebinds it, and any other
		/// label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable @this = null;
			switch (label) 
			{
				case 2055:
					@this = env.lookupVariable(Symbols.ListSymbol);
					break;
				case 2056:
					// ApplySymbol is looked up only when this label runs, so it may be defined
					// after this closure is created.
					@this = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				default: break;
			}
			return @this;
		}
		
		/// <summary>
		/// Succeeds with an empty frame only when the list has exactly one element equal to
		/// the language (m18678 for closure 2, vb7 for closure 3), directly or inside a typed expression.
		/// </summary>
		public Flowable MatchSingleAtom(Compound exp, SymbolAtom language, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if(!exp.car.equalp(language))
					if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
					return KStream.theEmptyStream;
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable QueryJoinedPairs(Environment env, Globals globals)
		{
			// Calls m18796 with two arguments: m18586 of the FirstSymbol value, then m18586 of the
			// TailSymbol value. Each argument list is chained with cross and Compound.consFunc and
			// ends in Compound.nil.
			return env.lookupVariable(Symbols.m18796).apply(env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable FindByKey(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable ListEntries(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2056, 2055, this, env, globals));
		}
		
		/// <summary>
		/// Chooses what apply does: ids 0 and 1 take no arguments, ids 2 and 3 take one matching
		/// element.
		/// </summary>
		int closureid=0;
		public ListClosure(int cid, Environment env, Globals globals) : base(env) 
		{
			this.closureid=cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable val = null;
			Flowable stream = null;
			switch(this.closureid)
			{
				case 3:
				// 3 is the vb7 trans: the same %-form, as the module's other operators give.
				case 2:
					// Example: closure 2 called with (m18678) matches and runs QueryJoinedPairs.
					// Called with () or (m18678 x), it gets the empty stream and falls through to
					// the exp check.
					stream = MatchSingleAtom(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					if(stream != KStream.theEmptyStream) val = QueryJoinedPairs(env.adjoin((Frame)stream.getHead()), globals);
					break;
				case 1:
					if(args == Compound.nil)
					{
						stream = PairFrame.nil;
						val = FindByKey(env.adjoin((Frame)stream.getHead()), globals);
					} else stream = KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil)
					{
						stream = PairFrame.nil;
						val = ListEntries(env.adjoin((Frame)stream.getHead()), globals);
					} else stream = KStream.theEmptyStream;
					break;
				default: break;

			}
			// On a failed match, exp decides the result. EmptyMarkSymbol gives the empty stream,
			// any other symbol is returned unchanged, and anything else throws. A null exp throws
			// with "Out of the language".
			if(stream == KStream.theEmptyStream)
			if(exp == Symbols.EmptyMarkSymbol)
			  val = KStream.theEmptyStream;
			else if(exp is SymbolAtom)
			  val = exp;
			else throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
			// For an id outside 0 to 3, stream stays null, so the fallback is skipped and null is
			// returned.
			return val;
		}
    }
    
	public  class ListConstructor : TypeConstructor
	{/// <summary>
	 /// Defines a new Builtin type in the JLCA internal environment
	 /// </summary>
		public static Flowable CreateConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			// The constructor also binds itself under TypeNameSymbol, so the one instance is
			// reachable both there and under functor.
			return env.defineVariable(functor, new ListConstructor(env, globals));
		}
			
		public override void execbody(Environment env, Globals globals)
		{
			InitFactStore(env, globals).forceAllSolutions();
			env.defineVariable(Symbols.ApplySymbol, new ListClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new ListClosure(2, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new ListClosure(3, env, globals));
		}
		
		public Flowable InitFactStore(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new ListClosure(0, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			// Only two-element lists match. For example, (a b) binds FirstSymbol to a and
			// TailSymbol to b, so Tail is the second element itself, not the rest of the list. Any
			// other length gives the empty stream.
			if(exp.Length() == 2)
			{
				bindings = bindings.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Binding(Symbols.TailSymbol, exp.car));
				exp = exp.cdr;
				return bindings;
			} 
			return KStream.theEmptyStream;
		}
		
		public ListConstructor(Environment e, Globals g) : base(Symbols.z118799) 
		{ 
			this.env = e;
			this.globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
}
