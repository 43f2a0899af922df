/*
 * Two closure atoms each evaluate one pattern-matched clause over the value passed to them. apply
 * binds the incoming argument list to a pattern variable with MUtils.mmpat, evaluateClauses takes
 * that value's head, and matchFunctor checks it against a functor symbol before matchArguments
 * binds its arguments in a new frame. On a match the frame is adjoined to the environment, and
 * evaluateMainClause runs four calls for their effects and then returns a nested application.
 * Otherwise the default clause or Globals.FALSE decides the result. Both classes use the same
 * symbol holder and differ only in functor, arity and final expression.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Clause for a term whose functor is xxxx.m18188 and which carries exactly one argument.
	/// </summary>
	public class com_ms_win32_NMTREEVIEW_NMTREEVIEW:ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_NMTREEVIEW(Environment env):base(env) {}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env= null;
			{
				// Binds z118155 to args in a new environment extending the closure's own env, and
				// evaluateClauses reads the value back from there.
				env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			}
			return evaluateClauses(env,globals);
		}

		public Flowable evaluateClauses(Environment env,Globals globals)
		{
			// Only the head of the bound value is matched, so anything after it in the argument
			// list is not examined here.
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match= null;
			Frame frame=PairFrame.nil;
			// KStream.theEmptyStream signals no match. Any other result is treated as a frame, and
			// its head is adjoined so its bindings are visible to evaluateMainClause.
			if((match=matchFunctor(head,frame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)match.getHead());
				return evaluateMainClause(env,globals);
			}
			else if((match=matchDefaultClause(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				// Default branch: it adjoins the returned frame and yields Compound.nil rather
				// than FALSE.
				env=env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			// Reached only when both the functor match and the default clause return the empty
			// stream.
			return Globals.FALSE;
		}

		public Flowable matchDefaultClause(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Returns the frame it is given without looking at expr. evaluateClauses passes
			// PairFrame.nil, so the default branch depends only on how that frame compares with
			// the empty stream.
			return cframe;
		}

		public Flowable evaluateMainClause(Environment env,Globals globals)
		{
			// Calls the function bound at m18160 four times, each with a one-element list of a
			// bound value: m20694, m19306, z120695 and m19832, in that order. Every result is
			// forced and discarded, so these calls matter only for their effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20694).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120695).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			// Builds and returns (m18190 (z118191 (m18162 (z118163 (m18164)) m20696) (m18192))).
			// Here m18164 and m18192 are called with no arguments, and xxxxx.m20696 is a constant
			// cast to Sexp, not a variable lookup.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20696).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)))),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}

		public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result means exp does not fit the functor. Otherwise the result is cast to
			// Compound, and its cdr holds the arguments.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
				return matchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Requires exactly one argument. For (a) this binds z118173 to a, while () or (a b)
			// give the empty stream.
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Clause for a term whose functor is xxxx.m18176 and which carries exactly two arguments.
	/// </summary>
	public class com_ms_win32_NMTREEVIEW_ptDrag:ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_ptDrag(Environment env):base(env) {}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env= null;
			{
				env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			}
			return evaluateClauses(env,globals);
		}

		public Flowable evaluateClauses(Environment env,Globals globals)
		{
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable match= null;
			Frame frame=PairFrame.nil;
			if((match=matchFunctor(head,frame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)match.getHead());
				return evaluateMainClause(env,globals);
			}
			else if((match=matchDefaultClause(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable matchDefaultClause(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		public Flowable evaluateMainClause(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20694).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120695).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).forceAllSolutions();
			// Returns (m18162 (m18178 m18172) m20754), where m18172 is the first argument bound by
			// matchArguments. The same four effect-only calls run first.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20754).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals);
		}

		public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Same check as in the one-argument class, but against functor m18176.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
				return matchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// For (a b) this binds m18172 to a and z118173 to b, and any other length gives the
			// empty stream. The second argument ends up under the same name that the one-argument
			// class binds.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
