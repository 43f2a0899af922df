/*
 * Implements a callable closure that rewrites its argument by trying a fixed series of structural
 * patterns and building a replacement expression for the first one that matches. apply binds the
 * incoming arguments under m13096 in a new environment, and m17692 reads that value's head back
 * out and hands it to each matcher in turn. Each matcher starts from the empty PairFrame, checks a
 * functor and an argument count, and returns either a Frame of bindings or KStream.theEmptyStream.
 * The two matchers with a nested first argument continue through flatmap into call, which routes
 * by label to their second stage. A matching frame is adjoined to the environment so the result
 * builder can read the bound parts through lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_SafeArray_getFloat:ClosureAtom
	{
	
		
		/// <summary>
		/// The environment goes to the base class, and apply later reads it back as the inherited
		/// env field when matching the arguments.
		/// </summary>
		public com_ms_com_SafeArray_getFloat(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat matches args against m13096 over the captured env, and m17692 reads m13096
		/// back out of the environment it returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv;
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return m17692(newenv, globals);
		}
		
		public Flowable m17692(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so anything after it plays no part in
			// choosing a branch.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			
			// Every matcher is handed this same starting frame and returns its own extended frame
			// rather than one shared across attempts.
			Frame cframe = PairFrame.nil;		
			Flowable tmp = null;
			
			// Matches an m13122 form whose first argument is a two-argument z113161 form, followed
			// by exactly two more arguments. For example, (m13122 (z113161 a b) c d) binds a to
			// m13158, b to m13108, c to z113109 and d to m13110. The third branch needs exactly
			// one trailing argument, so the two never both match.
			if ((tmp = z117697(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// getHead keeps only the first frame the matcher yields; the cast holds because a
				// successful matcher returns a Frame.
				env = env.adjoin((Frame) tmp.getHead());
				
				// Builds the result from the bound m13158, z113109 and m13110 values plus the
				// constant m16828, each passed through functions looked up in the environment.
				// Argument lists are consed with Compound.consFunc and ended with Compound.nil.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17698).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
			}
			else
			if ((tmp = m17700(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());
				
				// Handles a z113167 form with exactly two arguments. Globals.FALSE comes first in
				// the outer call. Both z113109 and m13110 are used twice, each time wrapped by
				// MUtils.theexecuting with a one-element m13176 compound. The constants m16828 and
				// m4976 are added as well.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, (Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals));
			}
			else
			if ((tmp = z117705(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());
				
				// Has the same outer shape as the first branch, except that the single trailing
				// argument bound to m13132 takes the place of the z113109 and m13110 pair.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17698).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
			}
			else
			if ((tmp = z117707(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());
				
				// Handles a z113167 form with exactly one argument. The result comes from calling
				// z113205 with an empty list, so the bound m13132 value does not reach it.
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply(Compound.nil, null, globals));
			}
			else
			if ((tmp = m17708(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m17708 returns its starting frame whatever the expression, so it is tried last;
				// when this branch is taken, the result is Compound.nil.
				env = env.adjoin((Frame) tmp.getHead());
				
				return (Compound.nil);
			}
			// Reached only when every matcher, the last one included, returns the empty stream.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Ignores expr and adds no bindings.
		/// </summary>
		public Flowable m17708(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z117707(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the z113167 functor. Otherwise
			// its result is cast to Compound, and its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return m17706(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m17706(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: a non-empty list whose cdr is nil. Zero, two or more
			// arguments fall through to the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable z117705(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same m13122 functor check as z117697; the two paths differ only in how many
			// arguments may follow the first one.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return m17704(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m17704(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument is matched on its own. flatmap then passes each resulting
				// frame to call with label 1, with the remaining arguments, env and globals in the
				// state array; call unpacks them in that order.
				return (z117703(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals})));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable z117701(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Second stage for label 1: the tail after the z113161 form must hold exactly one
			// element, which is bound to m13132 in the frame from the first stage.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable z117703(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Fails unless the first argument itself carries the z113161 functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return m17702(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m17702(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 2, so (z113161 a b) binds a to m13158 and b to m13108,
			// while one or three arguments fail.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				// The return value of addBinding is kept each time, so the returned frame carries
				// both bindings.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable m17700(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the same z113167 functor as z117707; an argument count of two versus one
			// decides which of them matches.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return z117699(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z117699(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first is bound to z113109 and the second to m13110.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z117697(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts the first branch's pattern. The functor check is shared with z117705, but
			// this path needs two arguments after the nested form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return m17696(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m17696(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// flatmap sends each frame from the first-argument match to call with label 0,
				// carrying the remaining arguments, env and globals.
				return (z117695(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals})));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable z117693(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Second stage for label 0: the tail after the z113161 form must have exactly two
			// elements. These are bound to z113109 and m13110 on top of the first stage's frame.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable z117695(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the nested first argument of the first branch, with the same test as
			// z117703.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return m17694(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable m17694(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like m17702: exactly two arguments, bound to m13158 and m13108 in that order.
			if (exp.Length() == 2)
			{
				
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation reached through GenericInternalFunction. label selects the second-stage
		/// matcher, state holds the tail, environment and globals, and arg is the frame from the
		/// first stage. Any label other than 0 or 1 leaves ret null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label) {
				case 0: ret = z117693((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: ret = z117701((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return ret;
		}
		
	}
}
