/*
 * Implements a closure that matches one argument value against three shapes in turn and builds its
 * result by calling functions looked up in the environment. apply binds the incoming arguments,
 * and m61512 then tries three matchers in a fixed order: z161517, then z161519, then m61520. Each
 * matcher returns either a frame of bindings or KStream.theEmptyStream. The winning frame is
 * adjoined to the environment, so the pattern variables resolve to the matched pieces. The z161517
 * path resumes through call with label 0 by way of a flatmap continuation.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_IDirectDrawSurface_setOverlayPosition : ClosureAtom
	{
		public com_ms_directX_IDirectDrawSurface_setOverlayPosition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnvironment;
			// MUtils.mmpat binds the call's arguments against Symbols.m60892 in the environment
			// the closure captured, and m61512 reads from that binding.
			localEnvironment = MUtils.mmpat(Symbols.m60892, args, env);
			return m61512(localEnvironment, globals);
		}
		public Flowable m61512(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp;
			// The matchers receive the head of the value bound to Symbols.m60892.
			exp = env.lookupVariable(Symbols.m60892).getHead();
			Flowable matchResult;
			Frame cframe;
			cframe = PairFrame.nil;
			// The alternatives are tried in order and the first non-empty result wins, so a value
			// of the z160911 shape never reaches the m60920 branch. Each alternative starts from
			// the empty frame PairFrame.nil.
			if ((matchResult = z161517(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Only the first frame of the result stream is used. Adjoining it lets
				// lookupVariable resolve m60904, z160905, m60934 and z160935 to the matched parts.
				env = env.adjoin((Frame)matchResult.getHead());
				// Calls m60914 with two arguments: z160915 of (m60916 of m60904, Literals.m37264),
				// and z160917 of m60916 applied to m60934 and to z160935. Each cross with
				// Compound.consFunc puts a value in front of an argument list that ends in
				// Compound.nil.
				return env.lookupVariable(Symbols.m60914).apply(env.lookupVariable(Symbols.z160915).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60904).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Literals.m37264).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160917).apply(env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60934).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160935).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
			} else if ((matchResult = z161519(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchResult.getHead());
				// Calls z160921 with five arguments: Globals.FALSE, m60922 of z160923(),
				// Literals.m37264, m60924 of two parallel z160943 results, and m60896 of
				// Literals.m7352. Each z160943 call takes m60944(), z160945 of MUtils.theexecuting
				// on a new m60946 compound, and z160913(). The first z160943 call uses m60934 and
				// the second uses z160935.
				return env.lookupVariable(Symbols.z160921).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(Symbols.m60922).apply(env.lookupVariable(Symbols.z160923).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)Literals.m37264).cross(Compound.consFunc,env.lookupVariable(Symbols.m60924).apply(env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.m60934)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160913).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160943).apply(env.lookupVariable(Symbols.m60944).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160945).apply(MUtils.theexecuting(new Compound(Symbols.m60946,Compound.nil),env.lookupVariable(Symbols.z160935)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z160913).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m60896).apply(((Sexp)Literals.m7352).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
			} else if ((matchResult = m61520(exp, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matchResult.getHead());
				// The m61520 frame adds no bindings, so this branch returns the empty list.
				return Compound.nil;
			} else  {
				// Reached only when every matcher, m61520 included, returns
				// KStream.theEmptyStream.
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Hands back the incoming frame unchanged, and ignores exp, env and globals.
		/// </summary>
		public Flowable m61520(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable z161519(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound bindings;
			// A non-null result means exp has functor Symbols.m60920, and its cdr holds the
			// arguments. A null result means no match.
			if ((bindings = (Compound)WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m60920)) != null)
				return m61518(bindings.cdr, cframe, env, globals);
			else 
				{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m61518(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly two arguments. For example, (p q) yields m60934=p and z160935=q,
			// while one item or three items fail.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.m60934,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z160935,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable z161517(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound bindings;
			// The same functor check as in z161519, but for Symbols.z160911, with the argument
			// list passed on to m61516.
			if ((bindings = (Compound)WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z160911)) != null)
				return m61516(bindings.cdr, cframe, env, globals);
			else 
				{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m61516(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list has no first item to match, so the match fails at once.
			if (!(exp == Compound.nil)) {
				// Matches the first argument with z161515, then flatmaps each frame through label
				// 0 in call, which matches the remaining tail with z161513. The order of the state
				// array has to match the casts in call. For example, arguments (m60908 a b) x y
				// bind m60904=a, z160905=b, m60934=x and z160935=y.
				return z161515(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else 
				{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z161513(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The continuation step adds m60934 and z160935 to a frame that already holds m60904
			// and z160905, and exactly two items must remain.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.m60934,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z160935,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable z161515(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound bindings;
			// Accepts only a compound with functor Symbols.m60908, which is the nested first
			// argument of the z160911 shape.
			if ((bindings = (Compound)WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m60908)) != null)
				return m61514(bindings.cdr, cframe, env, globals);
			else 
				{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m61514(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any count other than two makes the whole z160911 alternative fail.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.m60904,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z160905,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable aux;
			switch (label) {
				case 0:
				// Label 0 resumes m61516. state[0] is the unmatched tail, state[1] and state[2]
				// are env and globals, and arg is a frame from z161515.
				aux = z161513((Compound)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				default:
				// Only label 0 is ever created in this class, so other labels return null.
				aux = null;
				break;
			}
			return aux;
		}
	}
}
