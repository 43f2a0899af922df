/*
 * Implements a closure that rewrites one call shape. `apply` binds its arguments to m8, and
 * `m1020` matches the head of that value. `m1022` accepts a head whose functor passes the check
 * against m30 and that has exactly two arguments, binding them to m26 and z127 so that `z11023`
 * can build the result. Any other head reaches the catch-all `z11025` and yields `Compound.nil`.
 * `Globals.FALSE` is returned only if both clauses return the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OUTLINETEXTMETRIC_otmsXHeight:ClosureAtom
	{
		public com_ms_win32_OUTLINETEXTMETRIC_otmsXHeight(Environment env):base(env)
		{
		}
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env=null;
			// The arguments are matched against m8 from the captured `this.env`, so every later
			// step works from that variable rather than from `args`.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,(Sexp)args,this.env);
			return m1020(env, globals);
		}
		public Flowable m1020 (Environment env, Globals globals)
		{
			Sexp matchExpr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result=null;
			Frame emptyframe=PairFrame.nil;
			// The catch-all `z11025` accepts any head, so trying `m1022` first is what lets
			// matching calls be rewritten.
			if((result=m1022(matchExpr, emptyframe, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return z11023(env, globals);
			}
			else if((result=z11025(matchExpr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
		/// <summary>
		/// Returns the incoming frame unchanged, binding nothing. This is why an unmatched head
		/// still produces `Compound.nil`.
		/// </summary>
		public Flowable z11025 (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			var rot=cframe;
			return rot;
		}
		public Flowable z11023 (Environment env, Globals globals)
		{
			// `forceAllSolutions` runs the z113 call to completion before the result is built; its
			// value is not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc,Compound.nil), null, globals)
				.forceAllSolutions();
			// The returned value is m16 applied to the list of m32 applied to the m26 value,
			// followed by the constant m1024.
			var rot=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
					.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil), null, globals)
					.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1024).cross(Compound.consFunc,Compound.nil)), null, globals);
			return rot;
		}
		public Flowable m1022 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)
				return z11021(((Compound)exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		public Flowable z11021 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Two arguments are required: `(f a b)` binds m26 to `a` and z127 to `b`, while any
			// other count returns the empty stream.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car ));
				exp=(Compound)exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car ));
				exp=(Compound)exp.cdr;
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
	}
}
