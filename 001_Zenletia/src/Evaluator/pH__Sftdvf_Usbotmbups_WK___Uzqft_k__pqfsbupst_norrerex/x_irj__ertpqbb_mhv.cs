/*
 * Defines a second builtin type laid out like the list type. The constructor's execbody binds the
 * following: nil under ListSymbol, closure 0 under CoreSymbol, and closures 1 to 3 under
 * ApplySymbol and ClosureSymbol. Closures 2 and 3 accept a single matching element, then run a
 * two-step body that first stores a value under m18584 and then builds a call that reads it back.
 * Closures 0 and 1 accept only an empty argument list. Callbacks created for flatmap come back
 * into ifmethod by label.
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
    public  class RuleClosure : ClosureAtom
    {
		/// <summary>
		/// Labels 2060 and 2059 come from ExecuteRuleBody, and labels 2058 and 2057 come from
		/// RemoveMatchingFacts. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable @this = null;
			switch (label) 
			{
				case 2059:
					// Calls m18586 on one argument: m18814 applied to two values. The first is
					// m18698 called with no arguments, the second is the TailSymbol value.
					@this = env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.m18814).apply(env.lookupVariable(Symbols.m18698).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 2060:
					// Calls z118815 with two arguments. The first is m18816 called with no
					// arguments, the second is m18586 applied to the TailSymbol value.
					@this = env.lookupVariable(Symbols.z118815).apply(env.lookupVariable(Symbols.m18816).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 2057:
					@this = env.lookupVariable(Symbols.ListSymbol);
					break;
				case 2058:
					@this = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				default: break;
			}
			return @this;
		}
		
		/// <summary>
		/// Succeeds with an empty frame only for a one-element list whose element is
		/// the language (m18678 for closure 2, vb7 for closure 3), either directly or as the expression inside a typed expression; anything
		/// else, including nil, gives the empty stream.
		/// </summary>
		public Flowable MatchSingleSymbol(Compound exp, SymbolAtom language, Environment env, Globals globals)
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
		
		/// <summary>
		/// The first statement binds m18584 to z118571 of the TailSymbol value and forces it. The
		/// second statement reads m18584 back, so the two statements cannot be swapped.
		/// </summary>
		public Flowable ExecuteRuleBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.m18584, env.lookupVariable(Symbols.z118571).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			// Calls z118617 with two arguments. The first is m18586 of the FirstSymbol value. The
			// second is z118817 applied to the call built from m18818 and m18584, plus z118819,
			// and that result is flatmapped through labels 2060 and 2059.
			return env.lookupVariable(Symbols.z118617).apply(env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z118817).apply(MUtils.theexecuting(new Compound(Symbols.m18818, Compound.nil), env.lookupVariable(Symbols.m18584)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z118819).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2060, 2059, this, env, globals)).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable QueryHeads(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z118571).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable RemoveMatchingFacts(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2058, 2057, this, env, globals));
		}
		
		/// <summary>
		/// Picks the branch in apply. Ids 0 and 1 need empty arguments, 2 and 3 need one matching
		/// element, and other ids make apply return null.
		/// </summary>
		int closureid=0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env) 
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
					// Example: closure 3 called with (vb7), or with a typed expression wrapping
					// vb7, matches with an empty frame and runs ExecuteRuleBody.
					stream = MatchSingleSymbol(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
					if(stream != KStream.theEmptyStream) val = ExecuteRuleBody(env.adjoin((Frame)stream.getHead()), globals);
					break;
				case 1:
					// PairFrame.nil serves as the matched stream here. Its head, cast to Frame, is
					// adjoined, so the body runs in the closure's environment with no new
					// bindings.
					if(args == Compound.nil)
					{
						stream = PairFrame.nil;
						val = QueryHeads(env.adjoin((Frame)stream.getHead()), globals);
					} else stream = KStream.theEmptyStream;
					break;
				case 0:
					if(args == Compound.nil)
					{
						stream = PairFrame.nil;
						val = RemoveMatchingFacts(env.adjoin((Frame)stream.getHead()), globals);
					} else stream = KStream.theEmptyStream;
					break;
				default: break;
			}
			// A failed match returns the empty stream if exp is EmptyMarkSymbol, returns exp if it
			// is any other symbol, and throws otherwise, with "Out of the language" when exp is
			// null.
			if(stream == KStream.theEmptyStream)
			if(exp == Symbols.EmptyMarkSymbol)
			  val = KStream.theEmptyStream;
			else if(exp is SymbolAtom)
			  val = exp;
			else throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
			return val;
		}
    }
    
	public  class RuleConstructor : TypeConstructor
	{/// <summary>
	 /// Defines a new Builtin type in the JLCA internal environment
	 /// </summary>
		public static Flowable CreateConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new RuleConstructor(env, globals));
		}
			
		public override void execbody(Environment env, Globals globals)
		{
			// DefineFactStore is forced first, so ListSymbol and CoreSymbol are bound before the
			// apply and closure symbols.
			DefineFactStore(env, globals).forceAllSolutions();
			env.defineVariable(Symbols.ApplySymbol, new RuleClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new RuleClosure(2, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new RuleClosure(3, env, globals));
		}
		
		public Flowable DefineFactStore(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
			// Closure 0 reads ListSymbol each time it is applied, and the preceding statement
			// binds ListSymbol to nil.
			return env.defineVariable(Symbols.CoreSymbol, new RuleClosure(0, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			// Only two-element lists match. For example, (h b) binds FirstSymbol to h and
			// TailSymbol to b, and any other length gives the empty stream.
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
		
		public RuleConstructor(Environment e, Globals g) : base(Symbols.m18822) 
		{ 
			this.env = e;
			this.globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
}
