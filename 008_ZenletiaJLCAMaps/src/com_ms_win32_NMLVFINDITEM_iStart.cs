/*
 * Implements a callable closure that matches the head of its arguments against one pattern and, on
 * a match, makes a fixed series of calls through functions looked up in its environment. apply
 * binds the arguments under z118155, and m20192 dispatches on them. m20194 and z120193 check the
 * shape and bind its two operands, and z120195 uses those bindings to build the result. The
 * matched frame must be adjoined to the environment before z120195 runs, because z120195 reads the
 * operand bound to m18172.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Compound=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using MUtils=Zenletia.Kablok.Runtime.matcher.MUtils;
	using Atom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using ClosureAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using WfeHelper=Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Flowable=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream=Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction=Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals=Zenletia.Kablok.Runtime.evaluator.Globals;
	using Frame=Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding=Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	public class com_ms_win32_NMLVFINDITEM_iStart:ClosureAtom
	{
		public com_ms_win32_NMLVFINDITEM_iStart(Environment env):base(env)
		{
		}
		/// <summary>
		/// MUtils.mmpat binds the incoming args under z118155, working from the environment
		/// captured when this closure was built.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env=null;
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return this.m20192(env,globals);
		}
		public Flowable m20192(Environment env,Globals globals)
		{
			// Only the head of the bound arguments decides which case applies. Further elements
			// are ignored here.
			Sexp p1=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable caseResult=null;
			Frame cframe=PairFrame.nil;
			// Cases are tried in order, and a case fails by returning KStream.theEmptyStream. On
			// success, the head of caseResult is the frame of new bindings.
			if((caseResult=m20194(p1,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)caseResult.getHead());
				return this.z120195(env,globals);
			}
			else if((caseResult=z120197(p1,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// z120197 passes its frame straight back, so any head rejected by m20194 lands
				// here. The call then yields Compound.nil without doing any work.
				env=env.adjoin((Frame)caseResult.getHead());
				return Compound.nil;
			}
			else
			{
				// Returned only if neither case produces something other than the empty stream.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Fallback case: it accepts any expression and adds no bindings.
		/// </summary>
		public Flowable z120197(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Called only on a first-case match, so m18172 is already bound in env.
		/// </summary>
		public Flowable z120195(Environment env,Globals globals)
		{
			// Three steps each call the m18160 function with a single looked-up value wrapped into
			// a list through consFunc and Compound.nil. forceAllSolutions evaluates each stream
			// fully, in order, and the results are not kept.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120175).cross(new InternalFunction(Compound.consFunc),(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(new InternalFunction(Compound.consFunc),(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20176).cross(new InternalFunction(Compound.consFunc),(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// m18178 is applied to the m18172 operand, and its result is consed onto the constant
			// m20196 list. m18162 is then applied to that list, and its stream is returned
			// unforced.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(new InternalFunction(Compound.consFunc),(Flowable)Compound.nil),(Flowable)null,globals).cross(new InternalFunction(Compound.consFunc),pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20196.cross(new InternalFunction(Compound.consFunc),(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable m20194(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result means exp does not carry the m18176 functor. Otherwise cdr drops the
			// functor and leaves the operand list.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
			{
				return z120193(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z120193(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Only two-operand forms match. Any other length returns the empty stream, and no
			// partial bindings escape.
			if(exp.Length()==2)
			{
				// The operands are bound in position: the first to m18172 and the second to
				// z118173. For example, (x y) gives m18172=x and z118173=y.
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
