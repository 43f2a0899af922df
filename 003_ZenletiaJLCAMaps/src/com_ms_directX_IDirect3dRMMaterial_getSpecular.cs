/*
 * Callable rule object that binds its argument list to one pattern key and rewrites the bound
 * subject by trying three shapes in turn. The first shape is a z155657 term whose first argument
 * is a two-item z155653 term, followed by exactly three more items. Its match is built in two
 * stages, with the second stage resumed through call label 0, and its result is flat-mapped
 * through ifmethod labels 89 and 90. The second shape is a z155665 term of exactly three items,
 * which is rebuilt into a five-element call to m55666. Otherwise a third matcher that accepts the
 * subject unchanged yields the empty list. Every helper applied here is looked up by key in the
 * environment at run time, so those bindings must exist before apply runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Extends ClosureAtom so it can be applied like a function value and can be re-entered through
	/// call and ifmethod. It declares no fields of its own.
	/// </summary>
	public class com_ms_directX_IDirect3dRMMaterial_getSpecular : ClosureAtom
	{
		/// <summary>
		/// The captured environment is handed to the base class and read back as this.env in apply,
		/// where the argument match is made against it.
		/// </summary>
		public com_ms_directX_IDirect3dRMMaterial_getSpecular(Environment env) : base(env)
		{
		}
		/// <summary>
		/// Entry point: matches the whole argument list against the single pattern key m55636, then
		/// dispatches on the bound value.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds args under m55636 on top of the captured environment. m56302 reads that
			// same key back, so both places must use the same key.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, (Environment)this.env);
			// m56302 gets the extended env rather than this.env, because the subject exists only
			// in the new binding.
			return m56302(env, globals);
		}
		/// <summary>
		/// Tries the three matchers in a fixed order and returns the rewrite of the first one that
		/// fits. A matcher signals failure by returning KStream.theEmptyStream, so an earlier shape
		/// wins even when a later one would also fit.
		/// </summary>
		public Flowable m56302(Environment env, Globals globals)
		{
			// Only the head of the m55636 binding is taken as the subject; any further elements of
			// that binding are not seen by any matcher.
			Sexp subject = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
			Flowable matchBinding = null;
			// Empty starting frame for the first two matchers; the third is passed PairFrame.nil
			// directly.
			Frame entryFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of a successful match is used (getHead below), so if the
			// z155657 matcher yields several frames, the others are dropped.
			if ((matchBinding = z156307(subject, entryFrame, env, globals)) != (Flowable)KStream.theEmptyStream)
			{
				// Adjoining the frame makes z155649, m55650, m55742, z155743 and z155991 visible
				// to the lookups below and to ifmethod, which receives this env.
				env = env.adjoin((Frame)matchBinding.getHead());
				// Calls m56268 with the two-element list made of z155649's value and the result of
				// calling z156269 with no arguments. Each result is then flat-mapped through an
				// ifinternalfunction carrying labels 90 and 89, which name the two branches of
				// ifmethod, evaluated in this same adjoined environment.
				return ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56268).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156269).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(90, 89, this, env, globals));
			}
			else if ((matchBinding = z156309(subject, entryFrame, env, globals)) != (Flowable)KStream.theEmptyStream)
			{
				// The second shape binds the same three keys as the second stage of the first
				// shape, so the lookups below read the three items of the z155665 term.
				env = env.adjoin((Frame)matchBinding.getHead());
				// Builds a five-element argument list for m55666: FALSE; z155667 applied to
				// m55668(); the constant m31292; z155669 applied to one m55670 result per bound
				// item; and m55640 applied to the constant m7352. Each m55670 call receives three
				// values: m56272(), m55672 applied to theexecuting of a one-element z155673
				// compound with that item's value, and z155821(). The three items are therefore
				// handled the same way and stay in the order m55742, z155743, z155991.
				return ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(((InternalFunction)Compound.consFunc),
					((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc),
					((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m31292).cross(((InternalFunction)Compound.consFunc),
					((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, (Compound)Compound.nil), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155821).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc),
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, (Compound)Compound.nil), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155821).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc),
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, (Compound)Compound.nil), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991)).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155821).apply(Compound.nil, null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc),
					((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))))), null, globals);
			}
			else if ((matchBinding = m56310(subject, (Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
			{
				// Reached only when neither structured shape fits.
				env = env.adjoin((Frame)matchBinding.getHead());
				// The fallback result is the empty list, not FALSE. FALSE is returned only when
				// m56310 itself yields the empty stream.
				return (Sexp)Compound.nil;
			}
			else
				return (Sexp)Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: returns the incoming frame unchanged without inspecting expr. Whether
		/// it counts as a match depends only on whether that frame compares equal to
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable m56310(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matcher for the second shape. wfeFunctorCheckExpression returns null when the functor is
		/// not z155665, which becomes the empty stream; otherwise the argument list (cdr) goes to
		/// m56308.
		/// </summary>
		public Flowable z156309(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665))) != null)
				return (m56308(((Compound)exp).cdr, cframe, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly three arguments and binds them in order. For example, arguments (a b c)
		/// give m55742=a, z155743=b and z155991=c, while two or four arguments give the empty
		/// stream and no bindings.
		/// </summary>
		public Flowable m56308(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 3))
			{
				// Each addBinding result is reassigned to cframe, so the returned frame carries
				// all three bindings, and each cdr step moves on to the next argument.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Outer matcher for the first shape: checks for the functor z155657 and passes the
		/// argument list to m56306, which matches the arguments in two stages.
		/// </summary>
		public Flowable z156307(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657))) != null)
				return (m56306(((Compound)exp).cdr, cframe, env, globals));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument is matched on its
		/// own, and every frame that match yields is continued with the remaining arguments.
		/// </summary>
		public Flowable m56306(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != (Compound)Compound.nil))
			{
				// The first argument must itself be a z155653 term of two items. The frame from
				// that match is the starting point for binding the rest.
				Flowable matchBinding = z156305(exp.car, cframe, env, globals);
				com_ms_directX_IDirect3dRMMaterial_getSpecular self = this;
				// label chooses the case in call; 0 is the only case call handles.
				short label;
				label = 0;
				object[] state;
				// state holds the rest of the argument list, env and globals in slots 0, 1 and 2.
				// call reads them back by position, so the order here and in call must agree.
				state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// flatmap hands each first-stage frame to the GenericInternalFunction, whose label
				// 0 selects the z156303 branch in call. A first stage that yields no frames
				// produces no matches.
				return matchBinding.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second stage of the first shape: the arguments after the z155653 term must number
		/// exactly three and are bound on top of the first-stage frame. For a subject with four
		/// arguments (t a b c), t goes through z156305 and (a b c) is bound here; with any other
		/// count the whole match is empty.
		/// </summary>
		public Flowable z156303(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 3))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks that the first argument has the functor z155653 and, if so, binds its argument
		/// list through m56304.
		/// </summary>
		public Flowable z156305(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653))) != null)
				return (m56304(((Compound)exp).cdr, cframe, env, globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable m56304(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. For example, (p q) binds z155649=p and m55650=q.
			// Of the two, only z155649 is read later, in the first rewrite and in ifmethod label
			// 89.
			if ((exp.Length() == (short)2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumption point for the GenericInternalFunction built in m56306. arg is a frame from
		/// the first stage, and the state slots are unpacked in the order they were stored. Any
		/// label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable output = null;
			switch (label)
			{
			case 0:
				output = z156303(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
			}
			return output;
		}
		/// <summary>
		/// Branch bodies for the ifinternalfunction created in the first rewrite. env is the
		/// environment adjoined with the first shape's bindings, so z155649, m55742, z155743 and
		/// z155991 resolve there. Any label other than 89 or 90 returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable output = null;
			switch (label)
			{
			case 89:
				// Calls z155659 with two arguments. The first is m55660 applied to z155661 of
				// z155649's value and the constant m31292. The second is m55662 applied to one
				// z156265 result per bound item. For each item, z155661 of its value is paired
				// with m55662 of the constant m5032 inside z156267. m56266 then combines that with
				// m55640 of the constant z11989, and z156265 wraps the result. The items keep the
				// order m55742, z155743, z155991.
				output = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m31292).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc),
					((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc),
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc),
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
				break;
			case 90:
				// Same outer form as label 89, with two differences. The first argument to m55660
				// is m55640 of the constant z126659 instead of a value derived from z155649. Each
				// item also goes straight from z155661 into m56266, without the z156267 and m5032
				// wrapping.
				output = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126659).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m31292).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc),
					((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc),
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc),
						((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil))), null, globals).cross(((InternalFunction)Compound.consFunc), Compound.nil)), null, globals);
				break;
			}
			return output;
		}
	}
}
