/*
 * Implements a closure that matches the first element of its bound argument against three clauses
 * tried in order. apply binds the arguments under z166705. m69490 then runs each matcher with an
 * empty frame, adjoins the first successful frame to the environment and evaluates that clause.
 * The matchers are nested functor checks that walk a form's arguments, bind variables by position
 * and fail with KStream.theEmptyStream.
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

	public  class  com_ms_dxmedia_MicrophoneBvr_getCOMPtr    :    ClosureAtom 
	{
		public  com_ms_dxmedia_MicrophoneBvr_getCOMPtr  (Environment env) : base(env)
		{
		}
		/// <summary>
		/// mmpat binds args under the pattern named by z166705, producing the environment m69490
		/// looks it up in.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = ( Environment)null;

			environment = MUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m69490(environment,  globals);
		}

		public Flowable m69490(Environment env, Globals globals)
		{
			Sexp go1_5;	 Flowable sk1_z=KStream.theEmptyStream;	 Frame cframe1_z=PairFrame.nil;
			go1_5 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			// First clause: a m66754 form whose single argument is a two-argument m66778 form; on
			// success the clause yields the value of z166709 in the extended environment.
			if ((sk1_z = m69494(go1_5,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)sk1_z.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
			}
			else if ((sk1_z = m69496(go1_5,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)sk1_z.getHead());
				// Second clause: a bare z166783 form with no arguments, which calls the function
				// bound to m66784 with an empty argument list.
				return  env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(( Compound )Compound.nil, null, globals);
			}
			else if ((sk1_z = z169497(go1_5,cframe1_z,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)sk1_z.getHead());
				// Last clause: z169497 accepts anything, and the result is the empty list.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z169497( Sexp expr,  Frame cframe,  Environment env, Globals globals )
		{
			return cframe; 
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a form headed by z166783; its cdr
		/// then holds the arguments.
		/// </summary>
		public Flowable m69496(Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))!=null)
				return z169495(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}


		public Flowable z169495( Compound exp,  Frame cframe,  Environment env, Globals globals )
		{
			// Only zero arguments match, so (z166783) succeeds and (z166783 x) fails.
			if(exp==Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable m69494(Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))!=null)
				return z169493(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Requires exactly one argument: a non-empty list whose cdr is empty.
		/// </summary>
		public Flowable z169493( Compound exp,  Frame cframe,  Environment env, Globals globals )
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
				return m69492(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable m69492(Sexp exp,  Frame cframe,  Environment env, Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))!=null)
				return z169491(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}


		public Flowable z169491( Compound exp,  Frame cframe,  Environment env, Globals globals )
		{
			// Exactly two arguments are needed; the first is bound to z166775 and the second to
			// z166751, and each addBinding returns the extended frame. For (m66778 a b) the frame
			// gains z166775=a and z166751=b, while (m66778 a) fails.
			if(exp.Length()==2)
			{
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(Flowable)exp.car));
				exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

	}
}//namespace Zenletia.JLCA.Maps
