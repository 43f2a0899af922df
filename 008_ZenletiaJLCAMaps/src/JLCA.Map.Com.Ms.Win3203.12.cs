/*
 * Implements two evaluator closures that each take an argument list, match its first element
 * against a nested pattern, and build a result by applying functions looked up in the environment.
 * Control flows from apply, which binds the arguments to a pattern variable, to a dispatcher that
 * tries a structural clause and then a catch-all clause. A successful match yields a Frame of
 * bindings, which is adjoined to the environment before the body reads those bindings back by
 * name. The two classes differ in pattern: the first expects an extra trailing element and resumes
 * matching through a stream flatmap that re-enters call with label 0, while the second matches
 * directly.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_CLSIDFromString:ClosureAtom
	{
		#region Constructors
		public com_ms_win32_Ole32_CLSIDFromString(Environment env):base(env){}
		#endregion
		/// <summary>
		/// MUtils.mmpat binds the whole argument compound to the z118155 pattern variable on top of
		/// this closure's captured env, and the dispatcher reads it back from the returned
		/// environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z121559(_env, globals);
		}
		/// <summary>
		/// Clauses are tried in order and the first non-empty stream wins; only the head frame of
		/// that stream is used, so any further matches are ignored.
		/// </summary>
		public Flowable z121559(Environment env, Globals globals)
		{
			Sexp arity = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable solution;
			Frame emptyFrame = PairFrame.nil;
			// The first clause matches only an expression shaped like (m18188 (m18176 p q) r),
			// producing a frame that binds m18172 to p, z118173 to q and z121549 to r.
			if ((solution = m21564(arity, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return z121565(env, globals);
			}
			else if ((solution = z121567(arity, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all clause accepts any head and adds no bindings, so the call then
				// evaluates to the empty list.
				env = env.adjoin((Frame) solution.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Ignores expr and hands back the incoming frame unchanged, which is why the fallback
		/// clause never fails.
		/// </summary>
		public Flowable z121567(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The first two calls run only for their effects: forceAllSolutions evaluates their
		/// streams fully before the result is built, and their values are discarded, so their order
		/// relative to the return expression is fixed.
		/// </summary>
		public Flowable z121565(Environment env, Globals globals)
		{
			// Calling cross with consFunc and nil wraps a single value into a one-element argument
			// list; m21524 is not bound by this closure's patterns, so it has to be reachable
			// through the enclosing environment.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Returns z118191 applied to two arguments: m18162 of (z118163 of the no-argument call
			// m18164, the constant m21566), and m18192 of (m18178 of the value bound to z121549).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21566).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// A functor mismatch yields the empty stream, which the dispatcher treats as a failed
		/// clause.
		/// </summary>
		public Flowable m21564(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return z121563(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the head of the argument list with m21562, then flatmaps each resulting frame
		/// through call with label 0 so that m21560 can check the remaining tail; an empty list
		/// fails at once.
		/// </summary>
		public Flowable z121563(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable solutions = m21562(exp.car, cframe, env, globals);
				com_ms_win32_Ole32_CLSIDFromString target = this;
				int label = 0;
				// The callback receives only the frame, so the tail, environment and globals
				// travel in this array, and their indices must match the casts in call case 0.
				object[] state = new Object[3];
				state[0] = (System.Object) ((System.Object) exp.cdr);
				state[1] = (System.Object) ((System.Object) env);
				state[2] = (System.Object) ((System.Object) globals);
				return solutions.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) target, label, state));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The tail must hold exactly one element, which is bound to z121549; returning the frame
		/// itself acts as a single-solution result.
		/// </summary>
		public Flowable m21560(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m21562(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z121561(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to m18172 and the second to z118173;
		/// any other length fails with the empty stream.
		/// </summary>
		public Flowable z121561(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Re-entry point for GenericInternalFunction, where the label selects the continuation.
		/// Only label 0 is handled, so any other label returns null.
		/// </summary>
		override public Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0:  result = (m21560((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]))); break;
				 
			}
			return result;
		}
	}
	/// <summary>
	/// Uses the same dispatch as the first class, but its pattern is (m18188 (m18176 p q)) with no
	/// trailing element, so z121549 is never bound here.
	/// </summary>
	public class com_ms_win32_Ole32_CoAddRefServerProcess:ClosureAtom
	{
		#region Constructors
		public com_ms_win32_Ole32_CoAddRefServerProcess(Environment env):base(env){}
		#endregion
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _env = null;
			_env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return m21572(_env, globals);
		}
		public Flowable m21572(Environment env, Globals globals)
		{
			Sexp arity = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable solution;
			Frame emptyFrame = PairFrame.nil;
			if ((solution = m21576(arity, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return z121577(env, globals);
			}
			else if ((solution = z121579(arity, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z121579(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Differs from the first class's body in using the constant m21578 and in calling m18192
		/// with an empty argument list rather than passing a bound value.
		/// </summary>
		public Flowable z121577(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21578).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable m21576(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
				return z121575(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, and because nothing follows it, the nested match is
		/// returned directly without a flatmap continuation.
		/// </summary>
		public Flowable z121575(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m21574(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m21574(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return z121573(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two arguments to m18172 and z118173, mirroring the first class's matcher, and
		/// fails on any length other than 2.
		/// </summary>
		public Flowable z121573(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
