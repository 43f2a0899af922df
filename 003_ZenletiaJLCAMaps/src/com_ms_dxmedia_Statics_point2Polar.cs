/*
 * Implements a callable closure. Its apply binds its arguments under the key xxxx.z166705, then
 * takes the head of that value and runs the first of five clauses whose pattern and guards fit it.
 * Each clause matcher walks the value's argument list one element at a time and adds bindings to a
 * Frame. The frame built so far is handed onward through Flowable.flatmap, using
 * GenericInternalFunction objects that call back into call with a numeric label and captured
 * state. Guard helpers evaluate a predicate in the environment extended with that frame, and keep
 * the frame only for results other than Globals.FALSE. Every function a clause calls is fetched by
 * env.lookupVariable at call time, so the results depend on what the closure's environment binds
 * under each xxxx key.
 */
using System;


namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose matching runs in the environment captured at construction, reached as
	/// this.env in apply. Nothing here stores state between calls; every step receives its frame,
	/// env and globals as arguments.
	/// </summary>
	public class com_ms_dxmedia_Statics_point2Polar:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only forwards env to ClosureAtom; apply later reads it back through the inherited env
		/// field.
		/// </summary>
		public com_ms_dxmedia_Statics_point2Polar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
		/// <summary>
		/// Passes args, the key xxxx.z166705 and this.env to MUtils.mmpat, then hands the resulting
		/// environment to m74572. The exp argument is not used on this path.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// m74572 reads the matched value back under this same key xxxx.z166705, so the key
			// here and the one looked up there must stay identical.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return m74572(env, globals);
		}
		
		/// <summary>
		/// Dispatcher over five clauses, tried strictly in order; the first whose matcher returns
		/// anything other than theEmptyStream wins. Only the head of that matcher's stream is
		/// adjoined to env, so when a guard admits several solutions, only the first frame's
		/// bindings reach the clause body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74572(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // getHead takes only the first element of whatever is bound under xxxx.z166705; later
            // elements are never examined.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// Each matcher starts from the empty PairFrame.nil and builds its own bindings, so a
			// failed clause leaves nothing behind for the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame inFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clause 1 (m74586) and clause 3 (z174613) both need functor m66754 with three
			// arguments, and differ only in their guards. Clause 2 (z174599) and clause 4 (m74626)
			// both need functor z166783 with two arguments. Clauses 2 and 4 each return m66784
			// applied to an empty list. Clause 5 (z174627) binds nothing and returns Compound.nil.
			// Because clauses 1 and 2 come first, a value passing both guard sets goes to them.
			if ((matchresult = m74586(e, inFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()); return z174587(env, globals);}
			else if ((matchresult = z174599(e, inFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()); return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);}
			else if ((matchresult = z174613(e, inFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()); return m74614(env, globals);}
			else if ((matchresult = m74626(e, inFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()); return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);}
			else if ((matchresult = z174627(e, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()); return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
			else //fail
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		
		/// <summary>
		/// Catch-all matcher for clause 5: returns the frame it is given without looking at expr.
		/// m74572 passes PairFrame.nil, so FALSE is returned only if that frame compares equal to
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174627(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				return cframe;
			}
		/// <summary>
		/// Entry for clause 4: wfeFunctorCheckExpression returns the expression when its functor is
		/// xxxx.z166783, and null otherwise. The argument list, the cdr, goes on to z174625.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74626(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
					return z174625(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Matches clause 4's first argument. m74618 binds it as m67124, and the guard m74620
		/// filters that frame. Each surviving frame continues through label 13 into m74616 with the
		/// remaining arguments. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174625(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return m74620(m74618(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Last step of clause 4: exactly one argument must remain, since a nil cdr is required.
		/// For example, a list of (x) binds z167125 to x, while (x y) or () yields theEmptyStream,
		/// so the clause needs exactly two arguments in total.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74616(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return m74624(m74622(exp.car, cframe, env, globals), env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Guard for clause 4's second argument, following the same scheme as every guard helper
		/// here. z174621 runs in env extended with the frame. An empty result drops the frame. A
		/// singleton keeps the frame unless it is the Globals.FALSE object itself. A longer stream
		/// is flatmapped with label 12, which yields the frame once for each element other than
		/// FALSE. For example, guard results (T, FALSE, T) give the frame twice, and m74572 still
		/// uses only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74624(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// An upstream binding failure arrives as theEmptyStream; returning it immediately
				// means the guard is never evaluated.
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					// The guard's value stream, later replaced by the frame stream this helper
					// returns.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					// The cast holds because m74622 always returns a Frame. adjoin makes the new
					// binding for z167125 visible to lookupVariable inside the guard.
					result = z174621(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					// The first test is an identity check against the shared empty stream object,
					// and isSingletonStream decides between the direct check and the flatmap path.
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{matchresult}));
					// Callers receive frames, not guard values, so the following flatmap or m74572
					// can keep adjoining them.
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 4's second argument: m66744 applied to the list (value of z167125,
		/// result of z167177 called with no arguments). cross with Compound.consFunc builds that
		/// two-element argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174621(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds the argument under z167125 on top of the frame received from the earlier steps, so
		/// earlier bindings stay present.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74622(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
				return cframe;
			}
		/// <summary>
		/// Guard for clause 4's first argument. It works as m74624 does, evaluating z174617, and
		/// uses label 11 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74620(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					// Only the m67124 binding from m74618 is in this frame; z167125 is not yet
					// bound when this guard runs.
					result = z174617(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 4's first argument: m66744 applied to (value of m67124, result of
		/// z167177 with no arguments).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174617(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds clause 4's first argument under m67124, the key the later guard and both clause
		/// bodies read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74618(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
				return cframe;
			}
		/// <summary>
		/// Body of clause 3, run after its pattern and guards have bound z166775, z166751, m67124
		/// and z167125. Two calls run first for their effects, each forced in full, and only then
		/// is the returned value built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74614(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Calls m66816 with the one-element list holding the value of z166817.
				// forceAllSolutions makes all its work happen before the next call, and its result
				// is discarded.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				// Passes the first element of the matched m66778 form, bound as z166775, to
				// z171483, forced in full and discarded like the previous call.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				// Returns m66766 applied to two values. The first is a chain of three z166731
				// calls that starts from m66732 of z166821's result and folds in xxxxx.m66822,
				// xxxxx.z166823 and xxxxx.z174615, in that order. The second is m66768 applied to
				// z166795 of the m67124 value and z166795 of the z167125 value.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174615.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Entry for clause 3: the functor must be xxxx.m66754, the same check clause 1 makes. This
		/// point is reached only after clause 1 has failed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174613(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
					return m74612(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Matches clause 3's first argument with m74602, which needs an m66778 form with two
		/// elements. Each resulting frame continues through label 10 into m74600 with the rest of
		/// the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74612(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return m74602(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Second argument of clause 3: binds it as m67124 through z174605 and filters with guard
		/// z174607. Survivors go through label 9 into z174603 with the remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74600(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return z174607(z174605(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Last argument of clause 3: exactly one element must remain. A list of (a b) leaves (b)
		/// here and succeeds, while (a b c) leaves (b c) and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174603(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return z174611(z174609(exp.car, cframe, env, globals), env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Guard for clause 3's third argument. It follows the scheme of m74624, evaluating m74608,
		/// and uses label 8 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174611(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					// The frame now holds z166775, z166751, m67124 and z167125, but the predicate
					// only reads z167125.
					result = m74608(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 3's third argument: m66744 applied to (value of z167125, result of
		/// z167177 with no arguments). This is the same test clause 4 applies to its second
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74608(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds the third argument under z167125, the second value the clause 3 body passes
		/// through z166795.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174609(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
				return cframe;
			}
		/// <summary>
		/// Guard for clause 3's second argument. It follows the scheme of m74624, evaluating
		/// m74604, and uses label 7 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174607(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					// The adjoined frame already carries the z166775 and z166751 bindings made by
					// m74602.
					result = m74604(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 3's second argument: m66744 applied to (value of m67124, result of
		/// z167177 with no arguments).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74604(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds clause 3's second argument under m67124, on top of the bindings from its first
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174605(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
				return cframe;
			}
		/// <summary>
		/// Checks that clause 3's first argument has functor xxxx.m66778 and hands that form's own
		/// argument list to z174601. Any other shape yields theEmptyStream, so the clause fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74602(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
					return z174601(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Requires the inner form to have exactly two elements. The first is bound as z166775 and
		/// the second as z166751, with no guard. For example, a form (m66778 p q) binds z166775=p
		/// and z166751=q, while a form with three elements fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174601(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// Length() counts the elements, so this check also rules out an empty list before
				// car is read.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Entry for clause 2: the functor must be xxxx.z166783, the same check clause 4 makes.
		/// Clause 4 is reached only when this clause's guards reject the value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174599(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
					return m74598(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Matches clause 2's first argument, binding m67124 with z174591 and filtering with guard
		/// z174593. Survivors go through label 6 into z174589 with the remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74598(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return z174593(z174591(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Last step of clause 2: exactly one argument must remain. It is bound as z167125 and
		/// checked by z174597, so the clause needs exactly two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174589(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return z174597(z174595(exp.car, cframe, env, globals), env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Guard for clause 2's second argument. It follows the scheme of m74624, evaluating
		/// m74594, and uses label 5 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174597(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					result = m74594(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 2's second argument: m66744 applied to (value of z167125, z166745
		/// applied to the constant xxxxx.m67160). Clauses 1 and 2 use this form, where clauses 3
		/// and 4 call z167177.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74594(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds clause 2's second argument under z167125; the guard above reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174595(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
				return cframe;
			}
		/// <summary>
		/// Guard for clause 2's first argument. It follows the scheme of m74624, evaluating m74590,
		/// and uses label 4 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174593(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					result = m74590(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 2's first argument: m66744 applied to (value of m67124, z166745
		/// applied to xxxxx.m67160).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74590(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds clause 2's first argument under m67124 before its guard runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174591(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
				return cframe;
			}
		/// <summary>
		/// Body of clause 1. It performs the same two forced effect calls and builds the same
		/// m66766 result as m74614, except that the third z166731 step folds in xxxxx.m74588
		/// instead of xxxxx.z174615.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174587(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Runs m66816 on the value of z166817 with all solutions forced, before anything
				// else in this body; the result is discarded.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				// Hands the z166775 value, the first element of the matched m66778 form, to
				// z171483, forced and discarded.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				// The nested z166731 calls run from the inside out: m66732 of z166821's result
				// with m66822, then with z166823, then with m74588. The result is paired with
				// m66768 of the z166795 transforms of the m67124 and z167125 values.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74588.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Entry for clause 1, the first clause m74572 tries: the functor must be xxxx.m66754, and
		/// the argument list goes to z174585.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74586(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
					return z174585(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Clause 1's first argument must be an m66778 form with two elements, checked by z174575.
		/// Each frame continues through label 3 into z174573 with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174585(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return z174575(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Clause 1's second argument is bound as m67124 and filtered by guard m74580. Survivors go
		/// through label 2 into m74576 with what remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174573(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return m74580(m74578(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Last step of clause 1: exactly one argument must remain. For example, (m66754 (m66778 p
		/// q) c d) reaches this point with (d), binds z167125=d and runs guard m74584, while an
		/// extra argument fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74576(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return m74584(m74582(exp.car, cframe, env, globals), env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Guard for clause 1's third argument. It follows the scheme of m74624, evaluating
		/// z174581, and uses label 1 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74584(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					// The frame holds all four bindings of clause 1, and z174581 reads only
					// z167125 from it.
					result = z174581(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 1's third argument: m66744 applied to (value of z167125, z166745
		/// applied to xxxxx.m67160).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174581(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds clause 1's third argument under z167125, extending the frame that already holds
		/// three bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74582(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
				return cframe;
			}
		/// <summary>
		/// Guard for clause 1's second argument. It follows the scheme of m74624, evaluating
		/// z174577, and uses label 0 when the predicate yields several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74580(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					result = z174577(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
					if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else if (result.isSingletonStream())
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							result = matchresult;
						else
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					else result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
					return result;
				}
			}
		/// <summary>
		/// Predicate for clause 1's second argument: m66744 applied to (value of m67124, z166745
		/// applied to xxxxx.m67160).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174577(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		/// <summary>
		/// Binds clause 1's second argument under m67124, on top of the z166775 and z166751
		/// bindings from z174575.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74578(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
				return cframe;
			}
		/// <summary>
		/// Checks that clause 1's first argument has functor xxxx.m66778, the same check m74602
		/// makes for clause 3, and passes its argument list to m74574.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z174575(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
					return m74574(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		/// <summary>
		/// Same binding rule as z174601: exactly two elements, bound as z166775 and z166751 with no
		/// guard. Otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m74574(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
				// A length other than two also covers the empty list, so car is read only when
				// both elements exist.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else 
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

        /// <summary>
        /// Callback target for every GenericInternalFunction created in this class. The label
        /// selects the step to resume, state is the object array captured when the function was
        /// created, and arg is one element of the stream being flatmapped. A label number must
        /// match on both sides, or results are sent to the wrong step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Labels 2, 3, 6, 9, 10 and 13 continue list walks, and the remaining labels filter
            // guard results.
            switch (label)
            {
                // Filter for m74580 (clause 1, second argument). arg is one predicate value and
                // state[0] is the frame, so the frame is yielded unless the value is
                // Globals.FALSE.
                case 0:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Filter for m74584 (clause 1, third argument), with the same rule as label 0.
                case 1:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Continues clause 1 after its second argument. arg is the frame built so far,
                // state[0] is the remaining list, and state[1] and state[2] are the env and
                // globals captured by z174573.
                case 2:
                    result = this.m74576((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Continues clause 1 after its first argument, sending the remaining list to
                // z174573 together with the frame from z174575.
                case 3:
                    result = this.z174573((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Filter for z174593 (clause 2, first argument), which drops the frame on a FALSE
                // value.
                case 4:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Filter for z174597 (clause 2, second argument), with the same rule.
                case 5:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Continues clause 2, checking in z174589 that exactly one argument remains,
                // starting from the frame arg.
                case 6:
                    result = this.z174589((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Filter for z174607 (clause 3, second argument).
                case 7:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Filter for z174611 (clause 3, third argument).
                case 8:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Continues clause 3 into its last argument through z174603, with the frame that
                // already holds m67124.
                case 9:
                    result = this.z174603((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Continues clause 3 after its m66778 form, binding the next argument in m74600.
                case 10:
                    result = this.m74600((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Filter for m74620 (clause 4, first argument).
                case 11:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Filter for m74624 (clause 4, second argument).
                case 12:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else 
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Continues clause 4 into m74616, which needs exactly one remaining argument.
                case 13:
                    result = this.m74616((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
			// A label outside 0 to 13 matches no case and returns null.
			return result;
        }

}
}
