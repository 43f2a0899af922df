/*
 * Implements a closure that matches its single argument against three clauses, tried in order, and
 * builds its result by applying functions looked up by name in the environment. apply binds the
 * arguments into an environment. z138771 reads the subject from that environment and runs each
 * clause's matcher; the first matcher that yields a frame has that frame adjoined to the
 * environment before its body runs. The matchers are chains of small methods that check a functor,
 * check argument counts and add bindings to a frame, returning an empty stream on failure. call
 * and ifmethod are callbacks that the stream helpers invoke by integer label to continue the first
 * clause.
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

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Fields under xxxx name environment variables, which are read with lookupVariable or written
	/// as bindings. Fields under xxxxx are cast straight to Sexp and used as literal values.
	/// </summary>
	public class com_ms_directX_DirectSound3dBuffer_getConeOutsideVolume : ClosureAtom
	{
		/// <summary>
		/// The environment given here is the one apply matches the argument pattern against.
		/// </summary>
		public com_ms_directX_DirectSound3dBuffer_getConeOutsideVolume(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment z138771_env_param;
			// mmpat matches the whole argument list against the pattern held in z138399 and
			// returns an environment with the resulting bindings. z138771 depends on z138399 being
			// bound in that environment.
			z138771_env_param = (Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, (Sexp)args, env);
		
			return z138771(z138771_env_param, globals);
		}
		
		public Flowable z138771(Environment env, Globals globals)
		{
			// The subject of the match is the head of whatever z138399 was bound to.
			Sexp z138771_result_param = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable z138779result = null;
			// Clauses one and two each start from the empty frame, so bindings from a failed
			// clause are not carried into the next one.
			Frame cframe = PairFrame.nil;
			// Clause one: the subject must have functor m38418 with the argument shape checked by
			// z138775. Only the head of the returned frame stream is used.
			if ((z138779result = m38776(z138771_result_param, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes z138411, m38412 and m38530 visible to this body and to
				// ifmethod, which receives this env.
				env = env.adjoin((Frame)z138779result.getHead());
				// Applies m38464 to the two-element list (value of z138411, result of calling
				// z138465 with no arguments). Each result is then flatmapped through an
				// ifinternalfunction that calls back into ifmethod with label 66 or 65 in this
				// env.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(66, 65, this, env, globals));
			}
			else if ((z138779result = z138779(z138771_result_param, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Clause two: the subject has functor m38426 and exactly one argument, which is
				// bound to m38530.
				env = env.adjoin((Frame)z138779result.getHead());
				// Calls z138427 with a five-element list: FALSE; m38428 applied to the results of
				// z138429 and m38430; the constant z138777; z138431 wrapping z138477 on three
				// values, the middle one built by theexecuting from m38480 and the value of
				// m38530; and z138403 applied to the constant m7352. Unlike clause one, this
				// result is returned without flatmapping.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138777)).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480), Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38634).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((z138779result = m38780(z138771_result_param, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Clause three: m38780 returns the frame it is given unchanged, so this clause
				// adds no bindings and yields Compound.nil.
				env = env.adjoin((Frame)z138779result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Catch-all matcher that ignores expr and returns cframe as the match.
		/// </summary>
		public Flowable m38780(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matcher for clause two: checks the functor against m38426, then passes the matched
		/// compound's arguments to m38778.
		/// </summary>
		public Flowable z138779(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp z138779_result;
			if ((z138779_result = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
				return m38778(((Compound)z138779_result).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element. For example, (r) binds m38530 to r,
		/// while () or (r s) fail. This is the same rule as m38772.
		/// </summary>
		public Flowable m38778(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matcher for clause one: checks the functor against m38418 and passes the matched
		/// compound's arguments to z138775.
		/// </summary>
		public Flowable m38776(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp z138775_result;
			if ((z138775_result = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
				return z138775(((Compound)z138775_result).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with m38774. For each frame that yields, matching continues
		/// with the remaining arguments through call label 0, which runs m38772. For example,
		/// arguments (A r), where A has functor z138415 and arguments (p q), give one frame with
		/// z138411=p, m38412=q and m38530=r. If A has three arguments, z138773 fails and m38772 is
		/// never reached.
		/// </summary>
		public Flowable z138775(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
// The state array order (rest of list, env, globals) must match the casts in case 0 of call.
return m38774(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals})); 
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final step of clause one: what follows the first argument must be exactly one element,
		/// bound to m38530 in the frame built by m38774.
		/// </summary>
		public Flowable m38772(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks that the first argument of clause one has functor z138415, then hands its
		/// arguments to z138773.
		/// </summary>
		public Flowable m38774(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp z138773_result;
			if ((z138773_result = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
				return z138773(((Compound)z138773_result).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable z138773(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. The first is bound to z138411 and the second to
			// m38412, added to the incoming frame in that order.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry used by GenericInternalFunction: arg is the frame produced by the
		/// previous matcher, and state carries what z138775 stored. Any label other than 0 returns
		/// null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = m38772((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Reached through the ifinternalfunction built in clause one, with the env that already
		/// holds that clause's bindings. Both labels call z138419 on a pair: m38420 of some value
		/// and z138777, then z138423 wrapping m38564 and z138459. z138459 combines z138403 of
		/// z116211 with z138421 of m38530. Other labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 65:
					// Label 65 gives m38420 z138421 applied to the value of z138411 as its first
					// argument.
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138777)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z116211)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				case 66:
					// Label 66 gives m38420 z138403 applied to the constant z126659 instead and
					// does not read z138411.
					result = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z138777)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z116211)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
			}
			return result;
		}
	}
}
