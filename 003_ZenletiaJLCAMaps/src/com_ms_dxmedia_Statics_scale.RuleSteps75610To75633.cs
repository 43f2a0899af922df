/*
 * Pattern-matching steps for one rule of a closure atom, with results carried as streams. m75628
 * accepts an expression whose functor is m66754 and walks its argument list. z175627 matches the
 * first argument with m75612. m75610, z175613 and m75618 each bind one list element to a variable
 * (m67124, z167125, m67126) and test it with a guard before passing the rest of the list to a
 * numbered internal function. An empty stream means no match, the extended frame stands for one
 * success, and a guard that yields several solutions is flat-mapped. Each guard runs in env
 * adjoined with the frame just built, and the body z175629 reads those same three variables to
 * build its result.
 */
namespace Zenletia.JLCA.Maps
{
using System;
using Kablok.Runtime.parser.sexpressions.compounds;
using Kablok.Runtime.parser.sexpressions;
using Kablok.Runtime.evaluator.environments;
using Kablok.Runtime.evaluator.streams;
using Kablok.Runtime.utils;
using Kablok.Runtime.matcher;
    
											public partial class @com_ms_dxmedia_Statics_scale: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
									/// <summary>
									/// Binds m67124 to exp in the current frame and returns the
									/// extended frame as the match result, the same binding z175615
									/// makes. exp must be a Flowable, or the cast throws.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable z175633 (Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
					cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Kablok.Runtime.evaluator.streams.Flowable)exp));
    				return cframe;
    			}
    			
					/// <summary>
					/// Builds the rule's result. Values are found by symbol lookup in env, so the
					/// bindings for m67124, z167125 and m67126 made by the matcher steps must
					/// already be visible there.
					/// </summary>
					public Kablok.Runtime.evaluator.streams.Flowable z175629 (Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
	{
					// Applies m66816's value to a one-element list holding z166817's value.
					// forceAllSolutions drains every solution and the result is dropped, so the
					// call matters only for its effects.
					env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				// The same effects-only pattern for z171483 on z166775's value, run after the call
				// above.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
				// The result is m66766 applied to two arguments. The first is built inside out:
				// z166821's value is called with no arguments and wrapped by m66732, then by
				// z166731 three times, pairing it with the constants m66822, z166823 and m75630 in
				// turn, as z166731(z166731(z166731(m66732(w), m66822), z166823), m75630). The
				// second is m66768 applied to three z166795 results, one each for the values of
				// m67124, z167125 and m67126, in that order.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821)).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m75630).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795)).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
						/// <summary>
						/// Entry check: the expression matches only when its functor is m66754. The
						/// checked form replaces exp, and its argument list (the cdr) goes to
						/// z175627. Any other expression gives the empty stream.
						/// </summary>
						public Kablok.Runtime.evaluator.streams.Flowable m75628 (Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
		{
		if ((@exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return z175627(((Kablok.Runtime.parser.sexpressions.compounds.Compound)@exp).cdr, @cframe, @env, @globals); 
		return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
									/// <summary>
									/// Matches the first argument through m75612, then hands the
									/// remaining arguments, env and globals to internal function 16
									/// of this object for every frame that produces. A call with no
									/// arguments gets the empty stream. Unlike m75618, this step
									/// does not require the list to end after this element.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable z175627 (Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					if (@exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
	return m75612(@exp.car, @cframe, @env, @globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{@exp.cdr, @env, @globals}));
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
										/// <summary>
										/// Binds m67124 to the first element and keeps the frame
										/// only if z175617's guard accepts it. Each surviving frame
										/// then carries the rest of the list to internal function
										/// 15. For example, with (a b c), a is bound and tested and
										/// (b c) is passed on. nil gives no match.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable m75610 (Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					if (@exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
	return z175617(z175615(@exp.car, @cframe, @env, @globals), @env, @globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{@exp.cdr, @env, @globals}));
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
										/// <summary>
										/// The same step for z167125. m75620 binds the first
										/// element, m75622 tests it with guard z175619, and the
										/// rest of the list goes to internal function 14.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable z175613 (Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					if (@exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
	return m75622(m75620(@exp.car, @cframe, @env, @globals), @env, @globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{@exp.cdr, @env, @globals}));
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
										/// <summary>
										/// Final step, which matches only a list of exactly one
										/// element. For example, (c) matches, while (c d) and nil
										/// give the empty stream, so any trailing argument rejects
										/// the whole match. It binds m67126 and returns the guarded
										/// frame with no further continuation.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable m75618 (Kablok.Runtime.parser.sexpressions.compounds.Compound @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					if (@exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && @exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
	return m75626(m75624(@exp.car, @cframe, @env, @globals), @env, @globals);
return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
									/// <summary>
									/// Guard wrapper for the m67126 binding made by m75624. It runs
									/// z175623 in env adjoined with that frame and turns the
									/// guard's stream into match results.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable m75626 (Kablok.Runtime.evaluator.streams.Flowable @matchresult, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					// A failed binding step passes straight through, without running the guard.
					if (@matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	var @passresult = default(Kablok.Runtime.evaluator.streams.Flowable);

				// The cast holds only because matchresult is the Frame returned by m75624.
				// Adjoining it lets the guard see m67126.
				@passresult = z175623(env.adjoin  ((Kablok.Runtime.evaluator.environments.Frame)(object)@matchresult), @globals);
					// There are three outcomes. An empty guard stream means no match. A single
					// value keeps the frame unless that value is FALSE. Several solutions are
					// flat-mapped through internal function 13, which is handed the frame to carry
					// along.
					if (@passresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
							@passresult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	else if (@passresult.isSingletonStream()) 
				if (@passresult != Kablok.Runtime.evaluator.Globals.FALSE)  
									@passresult = @matchresult;
																	else 
									@passresult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								else
							@passresult = @passresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{@matchresult}));
				return @passresult;
			}
			
									/// <summary>
									/// Guard for m67126: m66744 applied to a two-element list of
									/// m67126's value and the result of calling z167177's value
									/// with no arguments.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable z175623 (Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
										/// <summary>
										/// Binds m67126 to exp and returns the extended frame as
										/// this step's match result. A non-Flowable exp makes the
										/// cast throw.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable m75624 (Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
						@cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Kablok.Runtime.evaluator.streams.Flowable)@exp));
    				return cframe;
    			}
    			
									/// <summary>
									/// Guard wrapper for the z167125 binding. It follows the same
									/// rules as m75626, with guard z175619 and internal function 12
									/// for a guard that yields several solutions.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable m75622 (Kablok.Runtime.evaluator.streams.Flowable @matchresult, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					if (@matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	var @passresult = default(Kablok.Runtime.evaluator.streams.Flowable);

				// matchresult must be the Frame built by m75620 for this cast to succeed.
				@passresult = z175619(env.adjoin  ((Kablok.Runtime.evaluator.environments.Frame)(object)@matchresult), @globals);
					if (@passresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
							@passresult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	else if (@passresult.isSingletonStream()) 
				if (@passresult != Kablok.Runtime.evaluator.Globals.FALSE)  
									@passresult = @matchresult;
																	else 
									@passresult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								else
							@passresult = @passresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{@matchresult}));
				return @passresult;
			}
			
									/// <summary>
									/// Guard for z167125: m66744 applied to z167125's value paired
									/// with z167177's zero-argument result.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable z175619 (Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
										/// <summary>
										/// Binds z167125 to exp and returns the new frame, which
										/// m75622 adjoins to env before testing.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable m75620 (Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
						@cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Kablok.Runtime.evaluator.streams.Flowable)@exp));
    				return cframe;
    			}
    			
									/// <summary>
									/// Guard wrapper for the m67124 binding from z175615. It uses
									/// guard m75614 and internal function 11 for a guard with
									/// several solutions.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable z175617 (Kablok.Runtime.evaluator.streams.Flowable @matchresult, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					if (@matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	var @passresult = default(Kablok.Runtime.evaluator.streams.Flowable);

				@passresult = m75614(env.adjoin  ((Kablok.Runtime.evaluator.environments.Frame)(object)@matchresult), @globals);
					// For example, a guard stream holding one non-FALSE value returns the frame
					// unchanged, while a single FALSE returns the empty stream and drops this
					// candidate.
					if (@passresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
							@passresult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	else if (@passresult.isSingletonStream()) 
				if (@passresult != Kablok.Runtime.evaluator.Globals.FALSE)  
									@passresult = @matchresult;
																	else 
									@passresult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								else
							@passresult = @passresult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{@matchresult}));
				return @passresult;
			}
			
									/// <summary>
									/// Guard for m67124: m66744 applied to m67124's value and
									/// z167177's zero-argument result. It is evaluated in an env
									/// that already holds the new binding.
									/// </summary>
									public Kablok.Runtime.evaluator.streams.Flowable m75614 (Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
					return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177)).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			
										/// <summary>
										/// Binds m67124 to exp; m75610 feeds the returned frame to
										/// z175617.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable z175615 (Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
						@cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Kablok.Runtime.evaluator.streams.Flowable)@exp));
    				return cframe;
    			}
    			
										/// <summary>
										/// Argument check used by z175627 on each first argument.
										/// When exp's functor is m66778, its argument list goes to
										/// z175611; otherwise the empty stream reports no match.
										/// </summary>
										public Kablok.Runtime.evaluator.streams.Flowable m75612 (Kablok.Runtime.parser.sexpressions.Sexp @exp, Kablok.Runtime.evaluator.environments.Frame @cframe, Kablok.Runtime.evaluator.environments.Environment @env, Kablok.Runtime.evaluator.Globals @globals)
	{
		if ((@exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(@exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return z175611(((Kablok.Runtime.parser.sexpressions.compounds.Compound)@exp).cdr, @cframe, @env, @globals); 
		return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
								}}
