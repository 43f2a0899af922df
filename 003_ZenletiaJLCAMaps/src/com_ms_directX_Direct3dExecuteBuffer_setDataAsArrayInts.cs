/*
 * Pattern-matches the head of the value bound by apply against three clauses, tried in order, and
 * builds its result by calling functions looked up in the environment. Each matcher returns either
 * a Frame of new bindings or KStream.theEmptyStream, and a successful frame is adjoined to the
 * environment before that clause's body runs. The first clause matches a nested shape in two
 * stages, joined by flatmap through GenericInternalFunction and call. Its body then hands control
 * to ifmethod through an ifinternalfunction carrying labels 20 and 19. The second clause binds a
 * single argument, and the third clause's body yields Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
using System;

using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

public class com_ms_directX_Direct3dExecuteBuffer_setDataAsArrayInts : ClosureAtom
{
	/// <summary>
	/// Stores env through the ClosureAtom base; apply later matches incoming arguments inside that
	/// captured environment rather than the caller's.
	/// </summary>
	public com_ms_directX_Direct3dExecuteBuffer_setDataAsArrayInts(Environment env):base(env)
	{
	}
	
	/// <summary>
	/// Binds args against the pattern held in m20434, then dispatches on the bound value in
	/// z126669; exp is not used here.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Environment senv = null;
		senv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20434,args,env);
		return z126669(senv,globals);
	}
 	public Flowable z126669(Environment env,Globals globals)
	{
		// Only the head of the bound value is matched, so any further elements of that binding are
		// ignored by all three clauses.
		Sexp thismname = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20434).getHead();
		Flowable tmpresult = null;
		// Clauses are tried strictly in order, and the first matcher that does not return the
		// empty stream wins, so reordering these branches changes which body runs for inputs that
		// match more than one clause.
		if((tmpresult = m26674(thismname,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			// getHead takes the first frame of the match result, and only that frame's bindings
			// are adjoined; later matches in the stream are not used.
			env = env.adjoin((Frame)tmpresult.getHead());
			// Applies m26660 to a two-element list holding the value bound to m20446 and the
			// result of calling z126661 with no arguments. Its result is flatmapped through an
			// ifinternalfunction with labels 20 and 19, which come back to ifmethod with this
			// environment.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m26660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126661).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(20,19,this,env,globals));
		}
		else
		{
			if((tmpresult = z126677(thismname,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpresult.getHead());
				// Calls z125883 on a list that starts with Globals.FALSE, followed by a nested
				// call to m25884. Deep inside that call, MUtils.theexecuting receives a
				// one-element Compound holding m25944 together with the value bound to z121553 by
				// z126677.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125883).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25884).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125885).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25886).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z126675.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125887).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25962).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121553)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120645).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m7352.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
			}
			else
			{
				if((tmpresult = m26678(thismname,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)tmpresult.getHead());
					// The frame adjoined here adds nothing, because m26678 returns the frame it
					// was given, and the body yields an empty list.
					return Compound.nil;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
	}
 	/// <summary>
 	/// Matcher for the last clause, which does no checking and returns the incoming frame
 	/// unchanged.
 	/// </summary>
 	public Flowable m26678(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;
	}
 	/// <summary>
 	/// Accepts the expression only when WfeHelper checks it against m20470's partner z121015; the
 	/// cdr is then treated as the argument list and handed to m26676.
 	/// </summary>
 	public Flowable z126677(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121015)) != null)
			return m26676(((Compound)exp).cdr,cframe,env,globals);
		else
			return KStream.theEmptyStream;
	}
 	/// <summary>
 	/// Succeeds only for exactly one argument, binding it to z121553; for example (x) binds x,
 	/// while () and (x y) both give the empty stream.
 	/// </summary>
 	public Flowable m26676(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp != Compound.nil) && ((Compound)exp).cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121553,(Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
 	/// <summary>
 	/// First stage of clause one: after the functor check against m20470, the cdr is treated as the
 	/// argument list and passed to z126673.
 	/// </summary>
 	public Flowable m26674(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20470)) != null)
			return z126673(((Compound)exp).cdr,cframe,env,globals);
		else
			return KStream.theEmptyStream;
	}
 	/// <summary>
 	/// Matches the first argument with m26672, which can yield a stream of frames, and defers
 	/// matching the remaining arguments until each frame arrives.
 	/// </summary>
 	public Flowable z126673(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if(exp != Compound.nil)
		{
			Flowable tmpresult = m26672(exp.car,cframe,env,globals);
			com_ms_directX_Direct3dExecuteBuffer_setDataAsArrayInts caller = this;
			int label = 0;
			// The slot order (rest of list, env, globals) must match the casts in call, case 0.
			Object[] state = new Object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			// flatmap runs call with label 0 for each frame from m26672, so bindings from the
			// first argument carry into m26670's frame.
			return tmpresult.flatmap(new GenericInternalFunction(caller,label,state));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
 	/// <summary>
 	/// Second stage of clause one: the arguments left after the first must be exactly one, and it
 	/// is bound to z121553 in the frame from the first stage.
 	/// </summary>
 	public Flowable m26670(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp != Compound.nil) && ((Compound)exp).cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121553,(Flowable)exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
 	/// <summary>
 	/// After the functor check against m20450, the cdr is passed to z126671 as the inner argument
 	/// list.
 	/// </summary>
 	public Flowable m26672(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20450)) != null)
			return z126671(((Compound)exp).cdr,cframe,env,globals);
		else
			return KStream.theEmptyStream;
	}
 	public Flowable z126671(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		// Requires exactly two inner arguments, binding the first to m20446 and the second to
		// z120447; for example (a b) gives both bindings, while (a) or (a b c) fails.
		if(exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446,(Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120447,(Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
 	/// <summary>
 	/// Continuation entry used by GenericInternalFunction; label 0 resumes z126673 by matching the
 	/// saved rest of the list against the frame passed in as arg.
 	/// </summary>
 	public override Flowable call(int label,Object[] state,Sexp arg)
	{
		Flowable senv = null;
		switch(label)
		{
		case 0:
			senv = m26670((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
		}
		return senv;
	}
 	/// <summary>
 	/// Bodies chosen through the ifinternalfunction built in clause one. Both call z126657 with
 	/// m20438 applied to z116211 and an m20472 call wrapped around z120451 and m20474. They differ
 	/// only in the first z120451 argument and in how the z121553 value is wrapped.
 	/// </summary>
 	public override Flowable ifmethod(int label,Environment env,Globals globals)
	{
		Flowable senv = null;
		switch(label)
		{
		// Label 19 passes m20452 applied to the m20446 value as the first z120451 argument, and
		// wraps the z121553 value in m20452 and m26228 together with m20474 of m5032.
		case 19:
			senv = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z116211.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z126675.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m26228).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121553).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m5032.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
			break;
		// Label 20 instead passes m20438 applied to z126659 as the first z120451 argument, and
		// wraps the z121553 value only in m20452 and m25958.
		case 20:
			senv = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126657).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z116211.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z126659.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z126675.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25958).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121553).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
			break;
		}
		return senv;
	}
}
}
