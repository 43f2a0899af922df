/*
 * Implements a callable closure that takes apart its argument and, if it matches, runs a fixed
 * sequence of calls through functions looked up in the environment. apply binds the incoming
 * arguments under m8, then z14655 tries two clauses in order on the head of that value. The first
 * clause, m4660 through m4656, accepts only a term with functor m232 whose first argument is an
 * m30 term with exactly two arguments, followed by exactly two more arguments; it binds m26, z127,
 * m2118 and z12119 into one frame. The second clause accepts any head and adds no bindings.
 * Matching chains through a stream flatmap that re-enters this object via call with label 0, so
 * call and z14659 must agree on that label and on the layout of the state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_Shell32_CommandLineToArgvW:ClosureAtom
	{
		//
		//Class constructors
		//
		/* public */
		public com_ms_win32_Shell32_CommandLineToArgvW(Environment env):base(env)
		{
		}

		//
        //Class methods
		//
		
		/* public */
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			/* Environment */Environment temporalEnv = null;
			// mmpat matches the whole argument list against the symbol m8 in the closure's
			// environment, producing the environment that z14655 then reads m8 from.
			temporalEnv = (/* (Environment) */MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env));
			return z14655(temporalEnv, globals);
		}
		
		/*private*/ public Flowable z14655(Environment env, Globals globals)
		{
			/* Sexp */Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			/* Flowable */Flowable result = null;
			/* Frame */Frame frame = PairFrame.nil;
			/*if*/ if ((((Object)(result = m4660(head, frame, env, globals))) != ((Object)KStream.theEmptyStream)))
			{
				// Only the first frame of the successful stream is used, so the clause commits to
				// the first way the head matched and ignores any further solutions.
				env = env.adjoin(/* (Frame) */(Frame) result.getHead());
				return z14661(env, globals);
			}
			else /*if*/ if ((((Object)(result = z14663(head, PairFrame.nil, env, globals))) != ((Object)KStream.theEmptyStream)))
			{
				// Fallback clause: z14663 hands back the empty PairFrame it was given, so nothing
				// new is bound and the call yields Compound.nil without running z14661.
				env = env.adjoin(/* (Frame) */(Frame) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/*private*/ public Flowable z14663(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Returns the frame as is without inspecting expr, so this clause imposes no shape on
			// the head.
			return cframe;
		}
		
		/*private*/ public Flowable z14661(Environment env, Globals globals)
		{
			// Each of these seven calls passes one looked-up value, wrapped by consing onto
			// Compound.nil, to the function bound to z113. forceAllSolutions evaluates every
			// solution of each returned stream, in this order and before the return value is
			// built; the results themselves are discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// m26 is the first argument of the inner m30 term, bound by z14657.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Builds the result as nested calls: z1235 receives two arguments. The first is m16
			// applied to the constant m4662 and to z117 of the result of calling m18 with no
			// arguments. The second is m236 applied to m32 of m2118 and m32 of z12119, the two
			// trailing arguments bound by m4656.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4662).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}
		
		/*private*/ public Flowable m4660(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/*if*/ if ((((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))) != null))
				return z14659(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/*private*/ public Flowable z14659(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/*if*/ if ((((Object) exp) != ((Object) Compound.nil)))
			{
				// The first argument must be an m30 term; its bindings come back as a stream of
				// frames, which is empty when it does not match.
				Flowable pattern = m4658(exp.car, cframe, env, globals);
				com_ms_win32_Shell32_CommandLineToArgvW miClase = this;
				int etiqueta = 0;
				// call reads these slots back by position: 0 holds the remaining arguments, 1 the
				// environment and 2 the globals. Changing the order here requires the same change
				// there.
				Object[] estado = new Object[3];
				estado[0] = exp.cdr;
				estado[1] = env;
				estado[2] = globals;
				// flatmap runs call with label 0 for each frame from the first match, passing that
				// frame as arg, so the match continues on the remaining arguments with the
				// bindings gathered so far.
				return pattern.flatmap(new GenericInternalFunction(miClase, etiqueta, estado));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/*private*/ public Flowable m4656(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/*if*/ if ((exp.Length() == 2))
			{
				// Exactly two remaining arguments are required. For example, m232(m30(a, b), c, d)
				// reaches here with (c, d), which binds m2118 to c and z12119 to d on top of the
				// frame already holding a and b.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, (/* (Flowable) */Flowable) exp.car));
				exp = /* (Compound) */ (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, (/* (Flowable) */Flowable) exp.car));
				exp = /* (Compound) */ (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/*private*/ public Flowable m4658(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			/*if*/ if ((((Object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))) != null))
				return z14657(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/*private*/ public Flowable z14657(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			/*if*/ if ((exp.Length() == 2))
			{
				// For m30(a, b), m26 is bound to a and z127 to b; any other arity yields the empty
				// stream.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (/* (Flowable) */Flowable) exp.car));
				exp = /* (Compound) */ (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (/* (Flowable) */Flowable) exp.car));
				exp = /* (Compound) */ (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry point used by GenericInternalFunction: label selects which matching
		/// step to resume, and arg carries the frame produced so far.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable returnValue = null;
			switch (label)
			{
			// Label 0 resumes z14659's match with m4656; any other label leaves returnValue null.
			case 0:
				returnValue = m4656(/* (Compound) */ (Compound) state[0], /* (Frame) */ (Frame) arg, /* (Environment) */ (Environment) state[1], /* (Globals) */ (Globals) state[2]);
				break;
			}
			return returnValue;
		}
	}
}
