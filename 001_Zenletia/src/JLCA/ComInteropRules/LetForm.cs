/*
 * Matches an expression of exactly two elements: the first must be a ComCheckClassLink form with
 * one argument, the second a ComCheckDllCall form with one argument. Both arguments are bound in
 * one frame, the class-link one first, and that frame is the match result. Any mismatch yields the
 * empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.ComInteropRules
{

	public class LetForm : TypeConstructor
	{

		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(ComSymbols.VjComDirective);
			// The constructor also defines VjComDirective as this instance, so the functor and
			// VjComDirective name the same object.
			return env.defineVariable(functor, new LetForm(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(ComSymbols.Trans, new SpecialFormClosure(0, env, globals));
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The class-link frame from the head flows through flatmap into call with label 0,
				// which matches the tail for the DLL-call binding.
				return MatchSecondBinding(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element may remain, so a three-element expression fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFirstBindingExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFirstBindingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means no match on the functor. A non-null result is cast to Compound,
			// and its cdr holds the arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComCheckDllCallSymbol)) != null)
			{
				return BindFirstValue(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindFirstValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The frame passed in already holds the CheckClassLink binding, and this adds the
				// second binding to it.
				cframe = cframe.addBinding(new Binding(ComSymbols.CheckDllCall, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSecondBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComCheckClassLinkSymbol)) != null)
			{
				return BindSecondValue(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSecondValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.CheckClassLink, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 0:
					// The state array is unpacked in the order match packed it: the tail, then the
					// environment, then globals.
					ret = MatchFirstBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return ret;
		}

		public LetForm(Environment e, Globals g) : base(ComSymbols.ComSecurity)
		{
			env = e;
			globals = g;
			type = ComSymbols.VjComDirective;
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
	}
}
