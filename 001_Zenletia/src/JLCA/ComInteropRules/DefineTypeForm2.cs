/*
 * Matches an expression made of exactly five clauses in a fixed order (type, offset, custom
 * marshal, size, variant type) and binds each clause's single argument into a frame. match starts
 * from an empty frame. Each step flatmaps its frame into a GenericInternalFunction whose label
 * makes call resume at the next step, which gets the rest of the list, the environment and the
 * globals from the state array. A missing clause, a wrong functor, an argument count other than
 * one, or extra trailing elements gives the empty stream.
 */
namespace Zenletia.JLCA.ComInteropRules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public class DefineTypeForm2:TypeConstructor
	{
		/// <summary>
		/// Declares the directive type before binding a new instance under functor, and returns
		/// whatever defineVariable returns.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new DefineTypeForm2(env, globals));
		}
		public  override void  execbody(Environment env, Globals globals)
		{
			// Binds Trans to a ConditionClosure built with 0 and this call's environment and
			// globals.
			env.defineVariable(ComSymbols.Trans, new ConditionClosure(0, env, globals));
		}
		public  override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty frame; each Bind step adds one binding, so a full
			// match carries five.
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Label 3 makes call continue in MatchAfterType with the tail; an empty expression
				// fails at once.
				return MatchTypeClause(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 3, new System.Object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAfterType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 2 continues with the custom-marshal clause on the remaining tail.
				return MatchOffsetClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new System.Object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAfterOffset(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchCustomMarshalClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new System.Object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAfterCustomMarshal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 0 sends the remaining tail to MatchAfterSize, which expects only the
				// variant-type clause.
				return MatchSizeClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAfterSize(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The variant-type clause must be the last element: a list with anything after it,
			// such as six clauses, gives the empty stream.
			if ((exp != (object) Compound.nil) && (exp.cdr == (object) Compound.nil))
				return MatchVariantTypeClause(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchVariantTypeClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The assignment keeps the checked expression, and a null result means the functor did
			// not match; otherwise the cdr holds the clause's arguments.
			return (exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComVtSymbol))) == null ?KStream.theEmptyStream:BindVariantType(((Compound) exp).cdr, cframe, env, globals);
		}
		public Flowable BindVariantType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument, so a clause with one argument binds it, while zero or
			// two arguments fail.
			if ((exp != (object) Compound.nil) && (exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.VariantType, exp.car));
				// The extended frame is returned directly as the single match result, and the
				// flatmap in the previous step passes it on as arg.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSizeClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComSizeSymbol))) == null ?KStream.theEmptyStream:BindSize(((Compound) exp).cdr, cframe, env, globals);
		}
		public Flowable BindSize(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != (object) Compound.nil) && (exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.Size, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchCustomMarshalClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComCustomMarshalCompactSymbol))) == null ?KStream.theEmptyStream:BindCustomMarshal(((Compound) exp).cdr, cframe, env, globals);
		}
		public Flowable BindCustomMarshal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != (object) Compound.nil) && (exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.CustomMarshal, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOffsetClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as the other clause matchers, with only the functor symbol and the bound
			// name differing.
			return (exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComOffsetSymbol))) == null ?KStream.theEmptyStream:BindOffset(((Compound) exp).cdr, cframe, env, globals);
		}
		public Flowable BindOffset(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != (object) Compound.nil) && (exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.Offset, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTypeClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp = ((Sexp) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComTypeSymbol))) == null ?KStream.theEmptyStream:BindType(((Compound) exp).cdr, cframe, env, globals);
		}
		public Flowable BindType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != (object) Compound.nil) && (exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.Type, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Labels count down in clause order: 3 after type, 2 after offset, 1 after custom marshal,
		/// 0 after size. state is always [remaining list, env, globals], and arg is the frame from
		/// the previous step. Any other label returns null.
		/// </summary>
		public  override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable retVal = null;
			switch (label)
			{
				
				case 0:  retVal = MatchAfterSize((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
				
				case 1:  retVal = MatchAfterCustomMarshal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
				
				case 2:  retVal = MatchAfterOffset((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
				
				case 3:  retVal = MatchAfterType((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
				}
			return retVal;
		}
		
		/// <summary>
		/// Passes the struct-map symbol to the base, keeps e and g for later use, and binds itself
		/// in e under the directive symbol.
		/// </summary>
		public DefineTypeForm2(Environment e, Globals g):base(ComSymbols.ComStructMapSymbol)
		{
			env = e;
			globals = g;
			type = ComSymbols.VjComDirective;
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
	}
}
