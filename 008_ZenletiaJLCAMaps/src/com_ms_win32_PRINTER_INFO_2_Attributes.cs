/*
 * Implements a callable closure that matches its arguments, then dispatches on the shape of the
 * matched subject. apply binds the arguments against pattern m8, and z13015 takes the head of that
 * binding and tries two clauses in order. The first clause, z13017 with m3016, accepts an
 * m30-headed term with exactly two arguments, binds them, and runs m3018. Otherwise the catch-all
 * m3020 leads to Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PRINTER_INFO_2_Attributes : ClosureAtom
	{
		/// <summary>
		/// apply uses this environment as the scope for pattern matching, and the clause bodies
		/// read their variables from it.
		/// </summary>
		public com_ms_win32_PRINTER_INFO_2_Attributes(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// Matches args against pattern m8 in the closure's environment, giving the environment
			// whose m8 binding z13015 reads.
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return z13015(matched,globals);
		}
		public Flowable z13015(Environment env,Globals globals)
		{
			// Only the head of the m8 binding is dispatched on, so for an argument list (x ...)
			// the subject is x.
			Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			{
				// Clauses signal failure with the KStream.theEmptyStream sentinel, compared by
				// reference, so any other object, a frame included, counts as a match.
				if (!Object.ReferenceEquals((result = z13017(subject,frame,env,globals)), KStream.theEmptyStream))
				{
				// The clause's frame, cast from the result's head, is layered onto env so m3018
				// can look up m26 and z127.
				env = env.adjoin((Frame)result.getHead());
				return m3018(env,globals);
				}
				else if (!Object.ReferenceEquals((result = m3020(subject,PairFrame.nil,env,globals)), KStream.theEmptyStream))
				{
				// Reached only when the first clause fails. m3020 returns the PairFrame.nil it is
				// given, so this branch yields Compound.nil unless that frame is the empty-stream
				// sentinel.
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
				}
				else return Globals.FALSE;
			}
		}
		/// <summary>
		/// Catch-all clause: it ignores expr and returns cframe unchanged, matching any subject
		/// without adding bindings.
		/// </summary>
		public Flowable m3020(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable m3018(Environment env,Globals globals)
		{
			// forceAllSolutions drains this call's result so its effects happen here, before the
			// second z113 call and the return value are built; the result itself is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3008).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Each cross with consFunc and Compound.nil wraps a value as a one-item list, so this
			// returns m16 applied to (m32(m26), z13019), where z13019 is a fixed value from the
			// xxxxx holder.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13019).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z13017(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			{
				// A null from wfeFunctorCheckExpression means exp is not headed by functor m30. On
				// success, its cdr (the arguments after the functor) goes to m3016.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return m3016(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
			}
		}
		public Flowable m3016(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			{
				// Exactly two arguments are required. For m30(a, b) this binds m26 to a and z127
				// to b, while one or three arguments return the empty stream and fall through to
				// the catch-all.
				if (exp.Length() == 2)
				{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
				}
				else return KStream.theEmptyStream;
			}
		}
	}
}
