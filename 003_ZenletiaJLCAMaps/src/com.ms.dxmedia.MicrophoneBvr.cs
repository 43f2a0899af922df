/*
 * Implements a callable closure that pattern-matches its bound argument and picks one of several
 * clauses. apply binds the arguments into the environment, then m69470 and z169473 each try their
 * clause matchers in order. Each adjoins the first successful match frame to the environment
 * before evaluating that clause's body. Matchers return either a Frame holding new bindings or
 * KStream.theEmptyStream for failure. The list matcher builds a lazy stream of frames, and call is
 * the dispatcher that resumes its deferred steps by label.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	public  class  com_ms_dxmedia_MicrophoneBvr    :    ClosureAtom 
	{
		public  com_ms_dxmedia_MicrophoneBvr  (Environment env) : base(env)
		{
		}
		/// <summary>
		/// Binds the incoming args against the pattern named by z166705 through MUtils.mmpat,
		/// giving the environment the clause code reads that variable from; the exp argument is not
		/// consulted.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = ( Environment)null;

			environment = MUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m69470(environment,  globals);
		}

		public Flowable m69470(Environment env, Globals globals)
		{
			Sexp go1_1;	 Flowable sk1_z=KStream.theEmptyStream;	 Frame cframe1_z=PairFrame.nil;
			// Only the first element of the bound value is matched, taken with getHead.
			go1_1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			// z169471 accepts any expression and returns the empty frame unchanged, so this clause
			// is chosen whenever that frame differs from theEmptyStream; the later branch is tried
			// only otherwise.
			if ((sk1_z = z169471(go1_1,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				// The head of the success stream is the match frame; adjoining it makes that
				// clause's bindings visible to its body.
				env = env.adjoin((Frame)sk1_z.getHead());
				return z169473(env,globals);
			}
			else if ((sk1_z = z169485(go1_1,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)sk1_z.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher that accepts anything and adds no bindings.
		/// </summary>
		public Flowable z169485( Sexp expr,  Frame cframe,  Environment env, Globals globals )
		{
			return cframe; 
		}

		public Flowable z169473(Environment env, Globals globals)
		{
			Sexp go1_2;	 Flowable sk1_z=KStream.theEmptyStream;	 Frame cframe1_z=PairFrame.nil;
			// This second dispatch matches on the head of the value bound to z166719.
			go1_2 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			// First clause: z169481 needs a well-formed list whose first element is z166721 or
			// m66722, and binds the remainder as m66728.
			if ((sk1_z = z169481(go1_2,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)sk1_z.getHead());
				// Calls the function bound to m66732 with the z166733 constant as its argument
				// list, then calls the function bound to z166731 with that result and m69482,
				// combined through Compound.consFunc into the argument list.
				return  env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(( InternalFunction)Compound.consFunc, ( Flowable)Compound.nil), null, globals).cross(( InternalFunction)Compound.consFunc, (( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m69482).cross(( InternalFunction)Compound.consFunc, ( Flowable)Compound.nil))), null, globals);
			}
			else if ((sk1_z = z169483(go1_2,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)sk1_z.getHead());
				// Same call shape as the first clause but with m69484; reached when the first
				// pattern fails, since z169483 accepts anything.
				return  env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(( env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(( InternalFunction)Compound.consFunc, ( Flowable)Compound.nil), null, globals).cross(( InternalFunction)Compound.consFunc, (( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m69484).cross(( InternalFunction)Compound.consFunc, ( Flowable)Compound.nil))), null, globals);
			}
			else
				return Globals.FALSE;
		}
		public Flowable z169483( Sexp expr,  Frame cframe,  Environment env, Globals globals )
		{
			return cframe; 
		}
		/// <summary>
		/// wfeCheckExpression returns null for expressions it rejects, so only accepted ones reach
		/// the list matcher.
		/// </summary>
		public Flowable z169481( Sexp exp,  Frame cframe,  Environment env, Globals globals )
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
				return m69480((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty list fails. Otherwise the head is matched first, and flatmap sends each frame
		/// it yields to label 1 of call, which matches the tail with that frame; the state array
		/// carries the tail, env and globals.
		/// </summary>
		public Flowable m69480( Compound exp,  Frame cframe,  Environment env, Globals globals )
		{
			if (exp!=Compound.nil)
			{ 
				Flowable tmpFlow1 = z169475(exp.car,cframe,env,globals);
				com_ms_dxmedia_MicrophoneBvr tmpCaller = this ;int tmplabel = 1 ;Object[] tmpstate = new object[]{ exp.cdr,env,globals};
				return tmpFlow1.flatmap(new GenericInternalFunction(tmpCaller,tmplabel,tmpstate));
			}
			return KStream.theEmptyStream;
		}
		public Flowable m69474( Compound exp,  Frame cframe, Environment env, Globals globals)
		{
			return z169479(exp,exp,cframe,env,globals); 
		}
		/// <summary>
		/// Binds m66728 to a segment covering the whole remaining list, so a tail of any length,
		/// including empty, matches.
		/// </summary>
		public Flowable z169479( Compound exp,  Compound iseg,  Frame cframe, Environment env, Globals globals)
		{
            cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728,new SegmentAtom(exp,Compound.nil))); 
			return cframe; 
		}
		/// <summary>
		/// Builds the head alternatives: the z166721 match comes first, and the m66722 match is
		/// deferred in a GenericPromise with label 0 that interleave forces only when needed. A
		/// head equal to z166721 yields one frame, one equal to m66722 yields one from the promise,
		/// anything else yields none.
		/// </summary>
		public Flowable z169475( Sexp exp,  Frame cframe,  Environment env, Globals globals )
		{
			Flowable sk1; int tmplabel; Object[] tmpstate; Frame a1z_cframez; a1z_cframez=cframe;
			sk1 = z169477(exp,cframe,env,globals);
			Flowable tmpFlow1 = sk1; com_ms_dxmedia_MicrophoneBvr tmpCaller = this ;tmplabel = 0 ;tmpstate = new object[]{ exp,a1z_cframez,env,globals};
			return tmpFlow1.interleave(new GenericPromise( tmpCaller, tmplabel, tmpstate));
		}

		/// <summary>
		/// Succeeds with the unchanged frame when exp equals m66722 directly or as the expression
		/// inside a typed expression; otherwise fails with the empty stream.
		/// </summary>
		public Flowable m69478( Sexp exp,  Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
			if(!exp.typedExpressionp()||!exp.getExpression().equalp(( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
				return KStream.theEmptyStream;
            return cframe;
		}
		/// <summary>
		/// The same test as m69478, made against z166721.
		/// </summary>
		public Flowable z169477(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
			if(!exp.typedExpressionp()||!exp.getExpression().equalp(( Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
				return KStream.theEmptyStream;
            return cframe;
		}
		public Flowable z169471( Sexp expr,  Frame cframe, Environment env, Globals globals)
		{
			return cframe; 
		}
	
		/// <summary>
		/// Resumes deferred work by label: 0 runs the second head alternative from the state
		/// captured in z169475, and 1 matches the tail from m69480 using arg, the frame the head
		/// match just produced. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable sk1 = null;

			switch (label)
			{
				case 0 : 
					sk1 = m69478(( Sexp)state[0],( Frame)state[1],( Environment)state[2], ( Globals )state[3]);
					break ;
						
				case 1 : 
					sk1 = m69474(( Compound)state[0],( Frame)arg,( Environment)state[1]
 , ( Globals )state[2]);
					break ;
			}
			return sk1;
		}
	}
}//namespace Zenletia.JLCA.Maps
