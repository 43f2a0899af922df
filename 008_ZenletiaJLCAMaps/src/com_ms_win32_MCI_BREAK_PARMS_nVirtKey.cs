/*
 * Acts as a callable closure for the runtime. apply matches the caller's arguments against pattern
 * m12756 and passes the resulting environment to m15132, which reads the head of that value and
 * tries two matchers in order. The first matcher accepts only a z112777 compound with exactly two
 * arguments, binds them to z112773 and m12774, adjoins that frame and evaluates z115135. The
 * second matcher returns its input frame unchanged and leads to Compound.nil. If both matchers
 * yield the empty stream, the result is Globals.FALSE.
 */
using System;


using PARMS = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;																		
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MCI_BREAK_PARMS_nVirtKey : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_MCI_BREAK_PARMS_nVirtKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{ //Constructor
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(PARMS args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
			// Every later lookup, including m15132 reading m12756, goes through the environment
			// returned here.
			nenv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return this.m15132(nenv, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15132(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// Only the head of the value bound to m12756 is examined; any further elements are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fexp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fexprs;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order matters: the functor test runs first, because the fallback below never
			// inspects its expression.
			if ((fexprs = this.m15134(fexp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ //We found a match , check if we can add
				// Adjoining this frame is what lets z115135 look up z112773 afterwards.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fexprs.getHead());
				return this.z115135(env, globals);
			}
			else if ((fexprs = this.z115137(fexp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ //We found a match , check if we can add
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fexprs.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			
			//No single match, return nothing
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback matcher: ignores expr, env and globals and returns cframe as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115137(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// z112761 is applied first, to the one-element list holding the value of z115097, and all
		/// its solutions are forced, so its effects happen before the result is built; that value
		/// is discarded. The returned call has the shape z112763((z112779(z112773) m15136)):
		/// crossing with nil wraps a value in a one-element list, and crossing onto (m15136)
		/// prepends to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115135(/*final*/ Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115097).cross(PARMS.consFunc, PARMS.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(PARMS.consFunc, PARMS.nil), null, globals).cross(PARMS.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15136.cross(PARMS.consFunc, PARMS.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15134(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor;
			// A null from wfeFunctorCheckExpression means exp lacks functor z112777; otherwise its
			// cdr, the argument list, goes to z115133.
			if ((functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return this.z115133(((PARMS)functor).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115133(PARMS exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals /*final*/ globals)
		{
			// For z112777(a, b) the list (a b) has length 2, giving a frame with z112773 bound to
			// a and m12774 bound to b; one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
