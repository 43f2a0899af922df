/*
 * Implements a callable closure that pattern-matches its argument and rewrites it. apply binds the
 * incoming args under m20458 with MUtils.mmpat, and dispatch reads the head of that binding and
 * tries three patterns in order: a z120477 call wrapping a two-argument m20474 call, a z120497
 * call with no arguments, and a catch-all. Each match method returns either a Frame of bindings or
 * KStream.theEmptyStream, and dispatch adjoins the frame to the environment before acting on it.
 * The first pattern leads to rewriteCall, whose flatmap relies on ifmethod for its labelled
 * bodies.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	//defclass
	public class java_io_LineNumberInputStream_available:
		 ClosureAtom
	{
		//constructor
		public java_io_LineNumberInputStream_available(Environment env):
			base(env)
		{
		} 
		//methods
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment tenvironment;
			// dispatch reads the match back through the same m20458 key, so both places must use
			// it.
			tenvironment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,env);
			return this.dispatch(tenvironment,globals);
		}
		//default method
		public Flowable dispatch(Environment env, Globals globals)
		{
			Sexp val_24143 = null;
			Flowable stream_24144 = null;
			Frame cframe_24145 = null;
			val_24143 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			cframe_24145 = PairFrame.nil;
			// The outer-call pattern is tried first, so z120477(m20474(a, b)) is rewritten by
			// rewriteCall, with a bound to m20470 and b bound to z120471.
			if((stream_24144 = this.matchOuterCall(val_24143,cframe_24145,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)stream_24144.getHead());
				return this.rewriteCall(env,globals);
			}
			else if((stream_24144 = this.matchEmptyCall(val_24143,cframe_24145,env,globals)) != KStream.theEmptyStream)
			{
				// A bare z120497 call is answered by applying the m20498 closure to an empty
				// argument list.
				env = env.adjoin((Frame)stream_24144.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply((Compound)Compound.nil,null,globals);
			}
			else if((stream_24144 = this.matchAny(val_24143,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// matchAny adds no bindings, so any expression not caught above yields
				// Compound.nil.
				env = env.adjoin((Frame)stream_24144.getHead());
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			 // Returns the incoming frame unchanged, so this match accepts every expression.
			 return (Frame)
				cframe;
		} 
		public Flowable matchEmptyCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp lacks the z120497 functor; otherwise
			// its cdr, the argument list, is checked.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
				 return this.matchNoArguments((((Compound)exp).cdr),cframe,env,globals);
			else
				 return KStream.theEmptyStream;
		} 
		public Flowable matchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches, so z120497(x) fails here and dispatch moves on
			// to the catch-all.
			if(exp == Compound.nil)
				 return (Frame)
					cframe;
			else
				return KStream.theEmptyStream;
		} 
		public Flowable rewriteCall(Environment env, Globals globals)
		{
			// Evaluated only for its effects: forceAllSolutions drains the z120479 call and its
			// result is dropped. Its three arguments are the m20482 result for the bound m20470
			// value after the flatmap, the value just defined as z120483, and a z120487 call built
			// from m20488 and m20490 lookups. C# evaluates the cross receiver before its argument,
			// so z120483 is defined before the nested lookups read it.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120479).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20482).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)
					.flatmap(new ifinternalfunction(88,87,this,env,globals))
					.cross(Compound.consFunc,((Sexp)env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20484).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120485).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20486).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals)))
						.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120487).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)
								.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120489).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)
											.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z120491).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals)
										.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)
												.cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20492).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals)
											.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals)
									.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals)
							.cross(Compound.consFunc,(Flowable)Compound.nil))),
				null,globals).forceAllSolutions();
			// Reads z120483 again, so it depends on the define in the statement above having run
			// first.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120493).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply((Compound)Compound.nil,null,globals)
					.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120483).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals)
						.cross(Compound.consFunc,(Flowable)Compound.nil)),
				null,globals);
		} 
		public Flowable matchOuterCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The outer pattern needs the z120477 functor, and its argument list goes on to
			// matchSingleArgument.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
				 return this.matchSingleArgument((((Compound)exp).cdr),cframe,env,globals);
			else
				 return KStream.theEmptyStream;
		} 
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required, meaning a non-nil list whose cdr is nil.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				 return this.matchInnerCall((exp.car),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		} 
		public Flowable matchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A mismatch on m20474 returns the empty stream, so dispatch tries the next pattern.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
				 return this.bindTwoArguments((((Compound)exp).cdr),cframe,env,globals);
			else
				 return KStream.theEmptyStream;
		} 
		public Flowable bindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length must be exactly 2, so m20474(a) and m20474(a, b, c) both fail. For
			// m20474(a, b), a is bound to m20470 and b to z120471, with each addBinding result
			// reassigned to cframe.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
				exp = exp.cdr;
				return (Frame)
					cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Serves the labels 88 and 87 passed to ifinternalfunction in rewriteCall. Label 87 yields
		/// Globals.TRUE, label 88 applies m20480 to a one-element list holding the z120481 value,
		/// and any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable stream = null;
			switch(label)
			{
				case 87: 
					stream = (Flowable)
						Globals.TRUE;
					break;
				case 88: 
					stream = (Flowable)
						((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20480).apply((Flowable)((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120481).cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals));
					break;
				default 	:
					break;
			}
			return stream;
		}
	}
}
