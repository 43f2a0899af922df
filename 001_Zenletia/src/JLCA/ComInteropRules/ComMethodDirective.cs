namespace Zenletia.JLCA.ComInteropRules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	/// <summary>
	/// The $com-method directive, which no file held: ($com-method ($com-dispid dispid)
	/// ($com-returntype returntype)), as the grammar rules leave it once they have taken its
	/// ($com-vtoffset n) out to order the methods. Written from its trans, QueryClosure3, which
	/// reads dispid and returntype and which nothing else bound, from the holder's names in that
	/// order ($com-dispid dispid $com-returntype returntype ... $com-method), and from its sibling
	/// ComStructDirective, the other directive of two one-argument forms.
	/// </summary>
	public class ComMethodDirective : TypeConstructor
	{
		public ComMethodDirective(Environment e, Globals g) : 
				base(ComSymbols.ComMethodSymbol)
		{
			env = e;
			globals = g;
			// The constructor registers the instance under VjComDirective as well, so the last
			// directive built replaces that binding.
			type = ComSymbols.VjComDirective;
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
		
		public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals)
		{
			// The type must be declared before the constructor defines the variable of that type.
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new ComMethodDirective(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals)
		{
			// Each execution defines a fresh Trans closure bound to this environment, giving it
			// access to DispId and ReturnType.
			env.defineVariable(ComSymbols.Trans, new QueryClosure3(0, env, globals));
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// The directive takes exactly two arguments in order: a dispid form followed by a
			// return-type form. Any other shape, or a nil expression, gives the empty stream.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return MatchDispId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchReturnTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The return type must be the only argument left after the dispid; any trailing
			// arguments reject the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchReturnType(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchReturnType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComReturnTypeSymbol)) != null)
				return BindReturnType(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindReturnType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor must carry exactly one argument; the value is bound as it is.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.ReturnType, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindDispId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like the return type, the dispid must be a single argument.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.DispId, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDispId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComDispIdSymbol)) != null)
				return BindDispId(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				// Label 0 continues matching on the arguments left after the dispid, using the
				// frame it produced.
				case 0:  {
						ret = MatchReturnTypeArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					}
				}
			return ret;
		}
	}
}
