/*
 * Implements a closure that inspects the shape of its argument expression and builds a result by
 * applying functions looked up in its environment. apply combines the incoming arguments with the
 * key m55636, and z156259 tries three matchers in a fixed order, keeping only the head frame of
 * the first one that does not return KStream.theEmptyStream. Each matcher checks a functor with
 * WfeHelper.wfeFunctorCheckExpression, checks the argument count, and adds one Binding per
 * argument to a Frame. The first shape needs a nested match and resumes through call with label 0.
 * A successful frame is adjoined to the environment so that lookupVariable can read the bound
 * parts back while the result is built, including inside ifmethod, which the first branch reaches
 * through ifinternalfunction with labels 88 and 87.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// apply drives the matchers and builders. call and ifmethod are the entry points through which
	/// GenericInternalFunction and ifinternalfunction, each given this instance, resume work here.
	/// </summary>
	public class com_ms_directX_IDirect3dRMMaterial_getEmissive:ClosureAtom
	{
		
		/// <summary>
		/// The environment is passed to ClosureAtom, and apply reads it back as env when it
		/// combines the arguments with m55636.
		/// </summary>
		public com_ms_directX_IDirect3dRMMaterial_getEmissive(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment e=null;
			// mmpat combines args with the key m55636 over the closure's environment. The returned
			// environment is the only one z156259 receives, so every later lookup, including
			// m55636 itself, resolves through it.
			e = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, env);
			return z156259(e, globals);
		}

		/// <summary>
		/// Returns the built result for the first matching shape, Compound.nil for the catch-all
		/// shape, or Globals.FALSE when no matcher yields a frame.
		/// </summary>
		public Flowable z156259(Environment env, Globals globals)
		{
			// Only the head of the value bound to m55636 is inspected. For a bound list (x y), si1
			// is x.
			Sexp si1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
			Flowable stream;
			// cframe is never reassigned here, so every matcher starts from PairFrame.nil and
			// bindings from a failed attempt cannot carry into the next one.
			Frame cframe=PairFrame.nil;
			// Order matters: the z155657 shape is tried first, then z155665, and z156273 last
			// because it accepts anything. stream is compared by reference against
			// KStream.theEmptyStream, and only its head frame is used here.
			if ((stream= m56264(si1, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// Adjoining the frame makes z155649, m55650, m55742, z155743 and z155991 visible
				// to lookupVariable, both below and in ifmethod.
				env= env.adjoin(((Frame)stream.getHead()));
				// Applies m56268 to the list (value of z155649, z156269 called with no arguments).
				// Each produced item is then flatmapped through ifinternalfunction, which carries
				// this env and globals and continues in ifmethod with label 88 or 87.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56268).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156269).apply(Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).flatmap(new ifinternalfunction(88, 87, this, env, globals));
			}
			
			else if ((stream= z156271(si1, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// The frame from m56270 binds m55742, z155743 and z155991 to the three arguments
				// of the z155665 shape.
				env= env.adjoin(((Frame)stream.getHead()));
				// Calls m55666 on a five-item list consed with Compound.consFunc: Globals.FALSE,
				// z155667 applied to (m55668()), the constant z131253, z155669 applied to three
				// items, and m55640 applied to (m7352). Each of the three items is m55670 applied
				// to (m56272(), m55672 of MUtils.theexecuting on the one-item compound (z155673)
				// and one bound value, z155821()), using m55742, z155743 and z155991 in that
				// order.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z131253).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			
			else if ((stream= z156273(si1, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// z156273 returns the frame it is given, so this branch is taken for any si1 the
				// two earlier matchers reject, provided PairFrame.nil is not the same object as
				// KStream.theEmptyStream.
				env= env.adjoin(((Frame)stream.getHead()));
				// The catch-all shape yields the empty list, not Globals.FALSE.
				return (Sexp)Compound.nil;
			}

			// Reached only when all three matchers return KStream.theEmptyStream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: it returns cframe as given, so it accepts any expression and adds no
		/// binding.
		/// </summary>
		public Flowable z156273(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Matches a compound whose functor is z155665. On success the helper's result is treated
		/// as a Compound and its argument list (cdr) is passed to m56270.
		/// </summary>
		public Flowable z156271(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression marks a functor mismatch and yields
			// KStream.theEmptyStream.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665))!=null)
				return m56270(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds exactly three arguments by position. Any other count returns
		/// KStream.theEmptyStream with no binding.
		/// </summary>
		public Flowable m56270(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for (p q r) the frame gains m55742→p, z155743→q, z155991→r, while (p q) or
			// (p q r s) fails.
			if (exp.Length() == 3)
			{
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742, (Flowable)exp.car));
				// Each step moves exp one cell along, so the next car is the next argument.
				exp = exp.cdr;
				
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743, (Flowable)exp.car));
				exp = exp.cdr;
				
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991, (Flowable)exp.car));
				exp = exp.cdr;
				// The extended frame is returned directly as the Flowable, and z156259 reads it
				// back through getHead as a Frame.
				return cframe;
			}
			
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Outer matcher for the first shape: the compound must carry functor z155657, and its
		/// arguments go to z156263.
		/// </summary>
		public Flowable m56264(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657))!=null)
				return z156263(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}

		/// <summary>
		/// Splits the arguments into the first element, which must itself match the z155653 shape,
		/// and the rest, which must hold exactly three items.
		/// </summary>
		public Flowable z156263(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot supply the nested compound, so it fails at once.
			if (exp!=(Compound)Compound.nil)
			{
				// The nested compound is matched starting from the caller's frame, so its z155649
				// and m55650 bindings are added first.
				Flowable f=m56262(exp.car, cframe, env, globals);
				
				// Label 0 with state {rest, env, globals} makes call pass each frame produced by f
				// to m56260 together with the remaining arguments. For (z155657 (z155653 a b) p q
				// r), the final frame binds z155649→a, m55650→b, m55742→p, z155743→q and
				// z155991→r.
				return f.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation step reached through call label 0. It binds the same three keys as m56270,
		/// but on a frame that already holds the nested compound's bindings.
		/// </summary>
		public Flowable m56260(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: rest (p q r) adds m55742→p, z155743→q, z155991→r. A rest of any other
			// length gives KStream.theEmptyStream.
			if (exp.Length() == 3)
			{
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742, (Flowable)exp.car));
				exp = exp.cdr;
				
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743, (Flowable)exp.car));
				exp = exp.cdr;
				
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the first argument of the z155657 shape is a compound with functor z155653.
		/// </summary>
		public Flowable m56262(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653))!=null)
				return z156261(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds exactly two arguments; any other count gives KStream.theEmptyStream.
		/// </summary>
		public Flowable z156261(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// For (a b), the frame gains z155649→a here and then m55650→b.
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649, (Flowable)exp.car));
				exp = exp.cdr;
				
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumption point for GenericInternalFunction: state is the object array built in z156263
		/// and arg is one frame from the flatmap, and the casts rely on that layout.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable fa = null;
			
			switch (label)
			{
				case 0:
				// state[0] is the remaining argument list, state[1] the environment and state[2]
				// the globals.
				return m56260((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			}

			// Any label other than 0 returns null.
			return fa;
		}

		/// <summary>
		/// Resumption point for the ifinternalfunction built in z156259's first branch. env already
		/// holds the first shape's bindings, so the keys read below resolve to the matched parts.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable fa = null;
			
			switch (label)
			{
				case 87:
				// Label 87 calls z155659 on (m55660 applied to (z155661 of the z155649 value,
				// z131253), m55662 applied to three items). Each item is z156265 applied to m56266
				// of (m55640(z11989), z156267 of (z155661 of a bound value, m55662(m5032))), for
				// m55742, z155743 and z155991 in that order.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z131253).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
				case 88:
				// Label 88 has the same outer form but starts from m55640(z126659) instead of the
				// z155649 value. Each item passes z155661 of the bound value to m56266 directly,
				// without the z156267 wrapper or m5032.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126659).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z131253).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z11989).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155991).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
			}

			// Any other label returns null.
			return fa;
		}
	}
}
