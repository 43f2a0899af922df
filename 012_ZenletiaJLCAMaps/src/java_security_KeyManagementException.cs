/*
 * Works as a callable closure. apply matches the incoming argument list against the pattern m40448
 * in the closure's environment, and m40824 reads the bound value back and tries its clause testers
 * in order. Each tester returns a frame on success or KStream.theEmptyStream on failure. The first
 * frame that succeeds is adjoined to the environment before that clause's result is built. The
 * first tester returns the empty frame it is given without looking at the value, so the result is
 * normally the function bound to m40460 applied to the constant m642.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class java_security_KeyManagementException:ClosureAtom
	{
		public java_security_KeyManagementException(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			// The environment returned by mmpat, not this.env, is the one m40824 reads its
			// variables from.
			env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448, args, this.env);
			return m40824(env, globals);
		}
		
		public Flowable m40824(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value bound to m40448, and every clause tester inspects that
			// value.
			Sexp      v = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40448).getHead();
			Flowable  r = null;
			Frame     frame;
			frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((r = this.z140825(v, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead());
				// cross with consFunc onto Compound.nil wraps the constant m642 in a one-element
				// argument list for the m40460 function.
				return (Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxx.m40460).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq.xxxxx.m642).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((r = this.m40826(v, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(r.getHead());
				// Reached only when the first tester yields theEmptyStream; this clause returns
				// the empty list.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged, so expr is never examined and nothing is bound.
		/// </summary>
		public Flowable m40826(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Returns cframe unchanged, so expr is never examined and nothing is bound.
		/// </summary>
		public Flowable z140825(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
