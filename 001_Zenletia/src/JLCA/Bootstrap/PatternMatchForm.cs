/*
 * Matches a five-element list pattern stage by stage and yields a frame of bindings, or an empty
 * stream when any stage fails. match checks the first element and hands the rest of the list to
 * the next stage through flatmap. The handoff goes through GenericInternalFunction objects that
 * carry a numeric label, and call maps that label back to the next stage. The order is
 * MatchSequence, then MatchPairTail, then MatchSecondElement, then MatchFinalBinding. Each of the
 * first four elements must be a call of one fixed functor with exactly one argument, and that
 * argument is bound under a fixed name. The fifth element is bound as it is.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Bootstrap
{
	public class PatternMatchForm : TypeConstructor
	{
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			// The type is declared before the constructor runs, because the constructor registers
			// this instance under the same Definitions.z113935 name.
			env.declareType(Definitions.z113935);
			return env.defineVariable(functor, new PatternMatchForm(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// Three closures are defined under the one name Definitions.z113597, with labels 0, 1
			// and 2; the labels 4 and 5 follow, and label 3 is not used here.
			env.defineVariable(Definitions.z113597, new QueryClosure(0, env, globals));
			env.defineVariable(Definitions.z113597, new QueryClosure(1, env, globals));
			env.defineVariable(Definitions.z113597, new QueryClosure(2, env, globals));
			env.defineVariable(Definitions.z113653, new QueryClosure(4, env, globals));
			env.defineVariable(Definitions.PreProcess, new QueryClosure(5, env, globals));
		}

		public override Flowable match(Compound exp, Environment env,
			Globals globals)
		{
			// Matching starts from the empty frame, and each stage adds one binding to the frame
			// the previous stage produced.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The frame from the first element is passed to the next stage. Label 3 routes it
				// through call to MatchSequence, together with the remaining list, env and
				// globals.
				return MatchFunctorHead(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 3,
						new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchSequence(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorArgument(exp.car, cframe, env, globals).flatmap(new
					GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchPairTail(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorPrefix(exp.car, cframe, env, globals).flatmap(new
					GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchSecondElement(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchKeywordPrefix(exp.car, cframe, env, globals).flatmap(new
					GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchFinalBinding(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Exactly one element must remain. With a list (A B C D E), only E is left at this
			// point and it is bound under Definitions.m13596. A sixth element, or a missing fifth
			// one, gives an empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding
					(Definitions.m13596, exp.car));
				// The extended frame is returned as the result stream of the whole match.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchKeywordPrefix(Sexp exp, Frame cframe, Environment
			env, Globals globals)
		{
			// A null result from the functor check counts as a failed match. Otherwise the result
			// is cast to Compound, and its cdr, the functor's argument list, is checked for a
			// single argument.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.z113595)) != null
				)
			{
				return BindLastSymbol(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindLastSymbol(Compound exp, Frame cframe, Environment
			env, Globals globals)
		{
			// The argument list must hold exactly one element; zero or two or more arguments give
			// an empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding
					(Definitions.m13592, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment
			env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.m13590)) != null
				)
			{
				return BindSecondSymbol(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindSecondSymbol(Compound exp, Frame cframe, Environment
			env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding
					(Definitions.z113587, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorArgument(Sexp exp, Frame cframe, Environment
			env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.z113585)) != null
				)
			{
				return BindFirstSymbol(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindFirstSymbol(Compound exp, Frame cframe, Environment
			env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding
					(Definitions.m13582, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment
			env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Definitions.m13580)) != null
				)
			{
				return BindHeadSymbol(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindHeadSymbol(Compound exp, Frame cframe, Environment
			env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding
					(Definitions.z113577, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Each continuation calls back here. state holds the remaining list, env and globals, and
		/// arg is the frame from the previous stage. Labels 0 to 3 run the stages from last to
		/// first, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
				{
					result = MatchFinalBinding((Compound)state[0], (Frame)arg, (Environment)state
						[1], (Globals)state[2]);
					break;
				}

				case 1:
				{
					result = MatchSecondElement((Compound)state[0], (Frame)arg, (Environment)state
						[1], (Globals)state[2]);
					break;
				}

				case 2:
				{
					result = MatchPairTail((Compound)state[0], (Frame)arg, (Environment)state
						[1], (Globals)state[2]);
					break;
				}

				case 3:
				{
					result = MatchSequence((Compound)state[0], (Frame)arg, (Environment)state
						[1], (Globals)state[2]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The constructor stores env and globals and sets the type, then defines this instance
		/// under Definitions.z113935 in the given environment. Install then also binds it under the
		/// functor it is given.
		/// </summary>
		public PatternMatchForm(Environment e, Globals g) : base(Definitions.m13604)
		{
			env = e;
			globals = g;
			type = Definitions.z113935;
			e.defineVariable(Definitions.z113935, this);
		}
	}
}
