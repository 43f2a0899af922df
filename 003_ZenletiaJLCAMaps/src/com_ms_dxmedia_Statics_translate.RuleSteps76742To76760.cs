/*
 * Runs the matching steps of one rule in this closure. Each step takes an expression and a binding
 * frame and returns a stream of frames, and the shared empty stream means no match. m76760 and
 * m76744 check an expression's functor and pass its argument list on. z176743, z176747, m76752 and
 * m76756 add bindings to the frame, and the guards z176749, m76754 and m76758 keep a frame only
 * when a test run with its bindings is not FALSE. Later arguments are matched through
 * GenericInternalFunction continuations chosen by small integers, so frames flow left to right
 * along the argument list.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	
	public partial class com_ms_dxmedia_Statics_translate : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches a whole expression against functor m66754. A non-null result from
		/// wfeFunctorCheckExpression means the head fits, and the argument list (the cdr) is then
		/// matched by z176759. A null result returns the empty stream, so callers see no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76760(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the checked result, and the Compound cast in the
			// next branch depends on that non-null result.
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)))) != null)
			{
				return z176759((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument with m76744 and the remaining arguments through continuation
		/// 5. An empty argument list fails at once, so this pattern needs at least one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176759(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local0 = m76744(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_translate _local1 = this;
				// Selector 5 chooses which continuation of this closure GenericInternalFunction
				// runs on each frame from _local0. The captured array holds the unmatched tail,
				// env and globals in that order, and that continuation reads those slots by
				// position.
				int _local2 = 5;
				System.Object[] _local3 = new System.Object[3];
				_local3[0] = exp.cdr;
				_local3[1] = env;
				_local3[2] = globals;
				// flatmap joins the continuation's streams. A first argument that yields no frames
				// drops out here, and each of several frames continues on its own.
				return _local0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_local1, _local2, _local3));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head of exp to m67124 (z176747), filters that frame through guard z176749,
		/// then passes the tail to continuation 4. For a list (a b), a is bound and tested, and (b)
		/// travels in the captured array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76742(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard sees the new binding before any later argument is matched, so a
				// failing test cuts the match short.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local0 = z176749(z176747(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_translate _local1 = this;
				// Selector 4 has to match the continuation that consumes the tail, env and globals
				// stored below; changing it sends the frames to a different step.
				int _local2 = 4;
				System.Object[] _local3 = new System.Object[3];
				_local3[0] = exp.cdr;
				_local3[1] = env;
				_local3[2] = globals;
				return _local0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_local1, _local2, _local3));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Works like m76742 with variable z167125, guard m76754 and continuation 3. For a list (a
		/// b c), a is bound to z167125 and tested, and (b c) is matched further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176745(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local0 = m76754(m76752(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_translate _local1 = this;
				int _local2 = 3;
				System.Object[] _local3 = new System.Object[3];
				_local3[0] = exp.cdr;
				_local3[1] = env;
				_local3[2] = globals;
				return _local0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_local1, _local2, _local3));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final list step: it accepts exactly one item. For (a), a is bound to m67126 and checked
		/// by m76758. Both () and (a b) return the empty stream. No continuation follows, so the
		/// guard's result is the result of this step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76750(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return m76758(m76756(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard for the binding made by m76756. An empty input is returned at once, so the test
		/// never runs without its binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76758(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
			// matchresult is the frame itself, cast through object to Frame. Adjoining it to env
			// makes m67126 visible to the test in z176755.
			returnvalue = z176755((env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchresult)))), globals);
			if (returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (returnvalue.isSingletonStream())
			{
				if (returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					returnvalue = matchresult;
				}
				else
				{
					returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				// A test that yields several values goes to continuation 2. Each value is handled
				// with the frame kept in the captured array, and the results are joined by
				// flatmap.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local0 = returnvalue;
				com_ms_dxmedia_Statics_translate _local1 = this;
				int _local2 = 2;
				System.Object[] _local3 = new System.Object[1];
				_local3[0] = matchresult;
				returnvalue = _local0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_local1, _local2, _local3));
			}
			
			
			return returnvalue;
		}
		
		/// <summary>
		/// Builds and runs the test for m67126. It looks up the function bound to m66744 and
		/// applies it to a two-item list: the value of m67126, and the result of applying the
		/// function bound to z166745 to a one-item list holding the constant m67160. cross with
		/// consFunc builds these lists, and each apply gets a null frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176755(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76756(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m67126 to exp. The returned frame is itself a Flowable, which is why the guard
			// can cast matchresult back to Frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67126, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard as m76758, but it checks the binding of z167125 made by m76752 through the
		/// test z176751, and it sends several test values to continuation 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76754(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
			// The frame has to be adjoined before the test runs, because z176751 looks up z167125
			// in env.
			returnvalue = z176751((env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchresult)))), globals);
			if (returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (returnvalue.isSingletonStream())
			{
				if (returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					returnvalue = matchresult;
				}
				else
				{
					returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local0 = returnvalue;
				com_ms_dxmedia_Statics_translate _local1 = this;
				int _local2 = 1;
				System.Object[] _local3 = new System.Object[1];
				_local3[0] = matchresult;
				returnvalue = _local0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_local1, _local2, _local3));
			}
			
			
			return returnvalue;
		}
		
		/// <summary>
		/// Same test shape as z176755, with z167125 as the first argument passed to the function
		/// bound to m66744.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176751(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds z167125 to exp and returns the frame as the match result for guard m76754.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76752(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard pattern, checking the m67124 binding from z176747 with test m76746. It sends
		/// several test values to continuation 0, the frame travelling in the captured array.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176749(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
			// adjoin places the frame over env, so m76746 reads the value just bound to m67124.
			returnvalue = m76746((env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)matchresult)))), globals);
			if (returnvalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if (returnvalue.isSingletonStream())
			{
				if (returnvalue != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					returnvalue = matchresult;
				}
				else
				{
					returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _local0 = returnvalue;
				com_ms_dxmedia_Statics_translate _local1 = this;
				int _local2 = 0;
				System.Object[] _local3 = new System.Object[1];
				_local3[0] = matchresult;
				returnvalue = _local0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_local1, _local2, _local3));
			}
			
			
			return returnvalue;
		}
		
		/// <summary>
		/// Same test shape as z176755, with m67124 as the first argument passed to the function
		/// bound to m66744.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76746(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds m67124 to exp, producing the frame that m76742 hands to guard z176749.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176747(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches an argument against functor m66778, then passes that argument's own argument
		/// list to z176743. When the functor check returns null, the step returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76744(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)))) != null)
			{
				return z176743((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly two arguments. For (x y), x is bound to z166775 and then y to z166751,
		/// with cframe reassigned to the frame each addBinding returns. Any other length, empty
		/// included, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176743(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The first item goes to z166775 before exp moves on; swapping the two steps would
				// bind the items to the wrong variables.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
