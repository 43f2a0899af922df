/*
 * Three closure atoms for the Kablok runtime; each matches its argument list against the pattern
 * m8 in the closure's environment with MUtils.mmpat. Each then takes the head of the value bound
 * to m8 and tries two clauses in order. A clause matcher returns either a frame of bindings or
 * KStream.theEmptyStream. When it returns a frame, the frame is adjoined to the environment and a
 * body runs; a second clause binds nothing and yields Compound.nil. Globals.FALSE comes back only
 * when both matchers return the empty stream, and every body first drains z113 for its side
 * effects before building its returned value.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The first clause fires for an m232 expression with exactly one argument, which is bound to
	/// z127 before m3866 runs.
	/// </summary>
	public class com_ms_win32_REBARBANDINFO_REBARBANDINFO:ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_REBARBANDINFO(Environment env):base(env)
		{
		}
		/// <summary>
		/// The environment returned by mmpat replaces the closure's own for the rest of the call,
		/// and z13863 reads m8 back from it.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matched  = ( Environment)null;
			matched =MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return z13863(matched,globals);
		}
		public Flowable z13863(Environment env,Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// A failed match is detected by reference comparison against the single empty-stream
			// instance; any other result is treated as a frame.
			if((object)(result = z13865(head,frame,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return m3866(env,globals);
			}

			// Reached when the head is not a one-argument m232 expression; this matcher returns
			// the frame it is given, so no variable is bound before Compound.nil is returned.
			if((object)(result = z13867(head,PairFrame.nil,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that ignores expr and passes cframe straight back.
		/// </summary>
		public Flowable z13867(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable m3866(Environment env,Globals globals)
		{
			// Calls z113 on the one-element list holding z13727's value and forces every solution;
			// the stream itself is discarded, so only its effects matter.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Read inside out: a = m18(), b = z117(a), c = m16(b, m3728), d = z1235(c, m236()),
			// and the result is m234(d). Each argument list is built with cross(Compound.consFunc,
			// ...) and ends in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(( Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3728).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(( Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
		}
		public Flowable z13865(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless exp has the functor m232. On a match,
			// the list of arguments after the functor (the cdr) goes to m3864.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232))!=null)return m3864(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m3864(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts exactly one argument: for (x), z127 is bound to x. An empty list, or a list
			// of two or more, yields the empty stream, so the caller moves on to its second
			// clause.
			if((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,( Flowable)exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first clause fires for an m30 expression with two arguments, bound to m26 and z127,
	/// before z13875 runs.
	/// </summary>
	public class com_ms_win32_REBARBANDINFO_wID:ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_wID(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matched  = ( Environment)null;
			matched =MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return m3872(matched,globals);
		}
		public Flowable m3872(Environment env,Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if((object)(result = m3874(head,frame,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return z13875(env,globals);
			}

			if((object)(result = z13877(head,PairFrame.nil,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}
		public Flowable z13877(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable z13875(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Computes m16(m32(v), m3876), where v is the value of m26, which z13873 bound to the
			// first argument of the matched expression.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3876).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable m3874(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only an expression whose functor is m30 gets through; its arguments after the
			// functor go to z13873.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null)return z13873(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z13873(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Example: arguments (p q) have Length 2, so m26 = p and z127 = q. Arguments (p) or (p
			// q r) give the empty stream instead.
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,( Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,( Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Unlike the other two classes, this one's first clause matcher checks nothing about the head.
	/// </summary>
	public class com_ms_win32_REBARBANDINFO_IE4:ClosureAtom
	{
		public com_ms_win32_REBARBANDINFO_IE4(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment matched  = ( Environment)null;
			matched =MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
			return m3882(matched,globals);
		}
		public Flowable m3882(Environment env,Globals globals)
		{
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// z13883 returns the frame it is given, so this clause accepts any head without
			// binding anything. z13887 is reached only if that returned frame is the empty-stream
			// instance itself.
			if((object)(result = z13883(head,PairFrame.nil,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return m3884(env,globals);
			}

			if((object)(result = z13887(head,PairFrame.nil,env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return Compound.nil;
			}

			return Globals.FALSE;
		}
		public Flowable z13887(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		public Flowable m3884(Environment env,Globals globals)
		{
			// z113 runs twice in order, first on z13885 and then on z13727; each stream is fully
			// forced before the next call starts.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13885).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns m16(z117(m18()), m3886): the same inner z117(m18()) chain the REBARBANDINFO
			// body builds, with m3886 as the constant second argument and no m234 or z1235 step.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(( Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3886).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// First clause matcher: it ignores expr and returns cframe unchanged.
		/// </summary>
		public Flowable z13883(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
	}

}
