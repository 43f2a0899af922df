/*
 * Implements a closure atom that pattern-matches its arguments and branches on the shape of the
 * matched expression. apply binds the pattern variable, then z113551 takes that binding's head and
 * tries z113553 first. z113553 needs a functor match and exactly one argument, which it binds to
 * Variables.m12774 in a new frame. On a match the frame is adjoined and m13554 runs a fixed chain
 * of environment-bound functions. Otherwise m13556 is tried, yielding Compound.nil when its result
 * is not the empty stream, else Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Variables = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
	using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
	
	public class com_ms_win32_LPMMIOPROC_LPMMIOPROC:ClosureAtom
	{
		/// <summary>
		/// The environment goes to the ClosureAtom base and is read back as env in apply.
		/// </summary>
		public com_ms_win32_LPMMIOPROC_LPMMIOPROC(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// mmpat matches args against the pattern in Variables.m12756, using the closure's
			// environment, and returns the environment the later steps read from.
			matched = MUtils.mmpat(Variables.m12756, args, env);
			return z113551(matched, globals);
		}
		
		public Flowable z113551(Environment env, Globals globals)
		{
			// Only the first element bound to the pattern variable is examined.
			Sexp expression = env.lookupVariable(Variables.m12756).getHead();
			Flowable result;
			Frame frame;
			// Streams are compared by reference to the shared empty-stream instance, so a
			// non-empty result means the functor and arity checks passed.
			if ((object) (result = z113553(expression, frame = PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				// The head of the result is the frame built by m13552, so adjoining makes
				// Variables.m12774 visible to m13554.
				env = env.adjoin((Frame) result.getHead());
				return m13554(env, globals);
			}
			else if ((object) (result = m13556(expression, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// In this branch the adjoined environment is not read again, and Compound.nil is
				// the result.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it was given without inspecting the expression. With PairFrame.nil as
		/// input, the branch in z113551 depends on that frame compared against the empty stream.
		/// </summary>
		public Flowable m13556(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m13554(Environment env, Globals globals)
		{
			// This line and the next run the function bound to z112761 once each, with m13530's
			// value and then z113531's. Their results are discarded, but forceAllSolutions makes
			// each call fully evaluate first.
			env.lookupVariable(Variables.z112761).apply(env.lookupVariable(Variables.m13530).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Variables.z112761).apply(env.lookupVariable(Variables.z113531).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// The result comes from nested calls. z112765 is called with no arguments, its value
			// goes to m12764, and z112763 gets that plus Constants.z113555 and an inner chain. The
			// inner chain repeats the same shape with Constants.m13532, wrapped with
			// Constants.z11917.
			return env.lookupVariable(Variables.z112791).apply(
				env.lookupVariable(Variables.m12792).apply(
					env.lookupVariable(Variables.z112763).apply(
						env.lookupVariable(Variables.m12764).apply(
							env.lookupVariable(Variables.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
							null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Constants.z113555).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
						null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Variables.z112793).apply(
							env.lookupVariable(Variables.z112763).apply(
								env.lookupVariable(Variables.z112791).apply(
									env.lookupVariable(Variables.m12792).apply(
										env.lookupVariable(Variables.z112763).apply(
											env.lookupVariable(Variables.m12764).apply(
												env.lookupVariable(Variables.z112765).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
												null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Constants.m13532).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
											null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Variables.z112793).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
										null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
									null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Constants.z11917).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
								null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
							null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
					null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
				null, globals);
		}
		
		public Flowable z113553(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor does not match z112789.
			// Otherwise the checked expression is cast to Compound and its cdr, the argument list,
			// is passed on.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Variables.z112789)) != null)
				return m13552(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m13552(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: an empty list or a list with two or more elements
			// gives the empty stream.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				// addBinding returns the frame to use from here on, and that frame is itself the
				// one-solution stream.
				cframe = cframe.addBinding(new Binding(Variables.m12774, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
