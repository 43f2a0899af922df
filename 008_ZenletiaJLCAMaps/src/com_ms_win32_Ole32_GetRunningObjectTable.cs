/*
 * Implements a closure that matches its arguments against one pattern and then checks the bound
 * expression for the shape m18188(m18176(a, b), c). On a match, a, b and c are bound to m18172,
 * z118173 and z121549, the frame is adjoined to the environment, and a fixed chain of looked-up
 * functions is evaluated. Each matching step returns a frame or KStream.theEmptyStream. Otherwise
 * the fallback clause yields nil.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq;

using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Ole32_GetRunningObjectTable:ClosureAtom {
		public com_ms_win32_Ole32_GetRunningObjectTable(Environment env):base(env){}
		/// <summary>
		/// The environment returned by mmpat holds the binding for z118155, which z122129 reads
		/// back.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched =
				MUtils.mmpat( xxxx.z118155, args, env);
			return z122129(matched, globals);
		}
		/// <summary>
		/// Tries the clauses in order and adjoins only the first solution frame of the clause that
		/// matched.
		/// </summary>
		public Flowable z122129(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(xxxx.z118155).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			if 	(	(solution = m22134(expr,
					cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(
				(Frame) solution.getHead());
				return z122135(env, globals);
			}
			else
			if 	(	(solution = z122137(expr,
					cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(
				(Frame) solution.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z122137(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		    return cframe;
		}
		/// <summary>
		/// The first two calls' results are discarded, but forcing all of their solutions runs them
		/// before the result is built. Argument lists are built with cross(consFunc, ...) ending in
		/// nil, so list(x) is x.cross(consFunc, nil).
		/// </summary>
		public Flowable z122135(Environment env, Globals globals)
		{
			env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns z118191 applied to two items: m18162 of (z118163 of m18164(), xxxxx.m22136),
			// and m18192 of m18178 of the value bound to z121549.
			return env.lookupVariable(xxxx.z118191).apply(env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,xxxxx.m22136.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(xxxx.m18192).apply(env.lookupVariable(xxxx.m18178).apply(env.lookupVariable(xxxx.z121549).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Succeeds only for functor m18188, and passes its argument list on.
		/// </summary>
		public Flowable m22134(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if 	(	(exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m18188)) != null)
				return z122133 (((Compound)exp).cdr, cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z122133(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The remaining arguments, env and globals travel in the state array. flatmap
				// feeds each frame from m22132 to call with label 0, so m22130 adds to those
				// bindings.
				return m22132(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] {exp.cdr,env,globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one remaining argument: rest (c) binds z121549 to c, and an empty or
		/// longer rest gives no solution.
		/// </summary>
		public Flowable m22130(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil
				&& exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z121549, exp.car) ) ;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable m22132(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if 	(	(exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m18176)) != null)
				return z122131 (((Compound)exp).cdr, cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two arguments: for (a b), m18172 is bound to a and z118173 to b on the
		/// incoming frame.
		/// </summary>
		public Flowable z122131(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car) ) ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car) ) ;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for the flatmap, where label 0 is the only label this class creates.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 0:
					return m22130( ((Compound)state[0]), ((Frame)arg) ,
						((Environment)state[1]),
						 ((Globals)state[2]));
			}
			return null;
		}
	}
}
