/*
 * Matches an argument list one element at a time: each element is bound in a frame, and that frame
 * is then filtered through a test before the match goes on. m64808 checks the expression's functor
 * against Root.z164561 and passes its argument list to z164807. z164807, m64784, z164787 and
 * z164793 each match the head of a non-empty list and flatmap the result through a
 * GenericInternalFunction that carries the tail, env and globals. m64798 accepts only a
 * one-element list and has no continuation. Binders such as m64816 and m64804 add one Binding to
 * the frame. Guards such as m64818 and m64806 run a test in env adjoined with that frame, then
 * keep, drop or fan out the match; KStream.theEmptyStream stands for no match throughout.
 */
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Root = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using RootAtoms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
	
	/// <summary> Auto-generated class from the atom pattern
	/// 
	/// </summary>
	public partial class com_ms_dll_DllLib_copy:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Filters a candidate match through the test built by z164815. An empty match stays empty.
		/// Otherwise the test's outcome decides: an empty test result gives theEmptyStream; a
		/// single result other than Globals.FALSE returns the match itself, not the test value; a
		/// single FALSE gives theEmptyStream; several results fan out through flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64818(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Short-circuits so that the test never runs against a match that has already failed.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f305 = null;
				// Adjoining the match to env lets the variable lookups in z164815 see the bindings
				// this frame carries.
				f305 = z164815(env.adjoin(matchresult), globals);
				// The single-result check compares by reference with Globals.FALSE, so only that
				// exact object rejects the match; any other single value accepts it.
				if (f305 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					f305 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				else if (f305.isSingletonStream())
					if (f305 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f305 = matchresult;
					else
						f305 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f305_1 = f305;
					com_ms_dll_DllLib_copy f305_2 = this;
					int f305_3 = 39;
					object[] f305_4 = new object[1];
					f305_4[0] = matchresult;
					// With more than one test result, flatmap applies a GenericInternalFunction
					// built from this instance, the constant 39 and a one-slot array holding the
					// original match to each result, and joins what those calls return.
					f305 = f305_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f305_2, f305_3, f305_4));
				}
				// The result is theEmptyStream, the unchanged match, or the flatmapped stream,
				// depending on which branch ran.
				return f305;
			}
		}
		
		/// <summary>
		/// Builds the test for m64818. It looks up the function bound to Root.z164689 and applies
		/// it to a two-element list. The first element is the value of Root.m64558 and the second
		/// is the result of applying Root.z164697 to the empty list. cross with Compound.consFunc
		/// conses each element onto the list, which ends in Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164815(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Root.z164689).apply(env.lookupVariable(Root.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Root.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds Root.m64558 to the matched element by adding a Binding to cframe, and returns the
		/// extended frame as the match result. env and globals are not used. z164815 and m64794
		/// read this name back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64816(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Root.m64558, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard as m64818, but the test comes from m64810, and 38 is passed to the
		/// GenericInternalFunction when the test yields several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164813(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f306 = null;
				// The test runs in env adjoined with the match, so the Root.z164557 binding made
				// by z164811 can be looked up.
				f306 = m64810(env.adjoin(matchresult), globals);
				if (f306 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					f306 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				else if (f306.isSingletonStream())
					if (f306 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f306 = matchresult;
					else
						f306 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f306_1 = f306;
					com_ms_dll_DllLib_copy f306_2 = this;
					int f306_3 = 38;
					object[] f306_4 = new object[1];
					f306_4[0] = matchresult;
					// Fans out over several test results, carrying the original match in a
					// one-slot array.
					f306 = f306_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f306_2, f306_3, f306_4));
				}
				return f306;
			}
		}
		
		/// <summary>
		/// Builds the test for z164813. It applies the function bound to Root.z164689 to the list
		/// (value of Root.z164557, X). X is the result of applying Root.m64690 to the list (result
		/// of applying Root.m64788 to nil, RootAtoms.m392). The apply calls run innermost first:
		/// m64788, then m64690, then z164689.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64810(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Root.z164689).apply(env.lookupVariable(Root.z164557).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Root.m64690).apply(env.lookupVariable(Root.m64788).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, RootAtoms.m392.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds Root.z164557 to the matched element in cframe and returns the new frame; m64810
		/// reads this name back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164811(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Root.z164557, exp));
			return cframe;
		}
		
		/// <summary>
		/// Entry point for a whole expression. WfeHelper.wfeFunctorCheckExpression is given exp and
		/// Root.z164561. A non-null return replaces exp and is cast to Compound, and its cdr, the
		/// argument list, goes to z164807. A null return yields theEmptyStream without looking at
		/// any arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64808(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment inside the condition means the cast below works on the helper's
			// return value, not on the original exp.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Root.z164561)) != null)
				return z164807(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument with m64786 against cframe. flatmap then hands each resulting
		/// frame to a GenericInternalFunction built from this instance, 37, and a three-slot array
		/// of the remaining arguments, env and globals. An empty argument list yields
		/// theEmptyStream, so at least one argument is needed here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164807(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f307 = m64786(exp.car, cframe, env, globals);
				com_ms_dll_DllLib_copy f307_1 = this;
				int f307_2 = 37;
				object[] f307_3 = new object[3];
				f307_3[0] = exp.cdr;
				f307_3[1] = env;
				f307_3[2] = globals;
				// The array order (tail, env, globals) is fixed by this call and matches the other
				// list steps in this class.
				return f307.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f307_1, f307_2, f307_3));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Handles one list position. The head is matched by m64790, and the guard m64792 filters
		/// that match before anything else happens. flatmap then carries on with 36, the tail, env
		/// and globals. A head that fails its test leaves nothing for the continuation to run on.
		/// Nil yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64784(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The guard wraps the head match, so the head's binding is tested before the tail
				// is reached.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f308 = m64792(m64790(exp.car, cframe, env, globals), env, globals);
				com_ms_dll_DllLib_copy f308_1 = this;
				int f308_2 = 36;
				object[] f308_3 = new object[3];
				f308_3[0] = exp.cdr;
				f308_3[1] = env;
				f308_3[2] = globals;
				return f308.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f308_1, f308_2, f308_3));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Handles one list position. z164795 binds the head to Root.m64558, and z164797 checks
		/// that binding with the test from m64794. flatmap continues with 35 and the tail, env and
		/// globals. An empty list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164787(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f309 = z164797(z164795(exp.car, cframe, env, globals), env, globals);
				com_ms_dll_DllLib_copy f309_1 = this;
				int f309_2 = 35;
				object[] f309_3 = new object[3];
				f309_3[0] = exp.cdr;
				f309_3[1] = env;
				f309_3[2] = globals;
				return f309.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f309_1, f309_2, f309_3));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Handles one list position. m64800 binds the head to Root.z164703, and m64802 filters the
		/// result with the test from z164799. flatmap continues with 34, the tail, env and globals.
		/// An empty list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164793(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f310 = m64802(m64800(exp.car, cframe, env, globals), env, globals);
				com_ms_dll_DllLib_copy f310_1 = this;
				int f310_2 = 34;
				object[] f310_3 = new object[3];
				f310_3[0] = exp.cdr;
				f310_3[1] = env;
				f310_3[2] = globals;
				return f310.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f310_1, f310_2, f310_3));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a one-element list. For example, (a) matches, while () or (a b) gives
		/// theEmptyStream. m64804 binds the single element to Root.m64708, and m64806 tests that
		/// binding. No continuation follows, so the guard's result is the final result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64798(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both checks are needed: the first rejects an empty list, and the second rejects any
			// list with more than one element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return m64806(m64804(exp.car, cframe, env, globals), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same guard as m64818, but the test comes from z164803, and 33 is passed to the
		/// GenericInternalFunction when the test returns several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64806(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f311 = null;
				// Adjoining the match exposes the Root.m64708 binding made by m64804 to the test
				// in z164803.
				f311 = z164803(env.adjoin(matchresult), globals);
				if (f311 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					f311 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				else if (f311.isSingletonStream())
					if (f311 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f311 = matchresult;
					else
						f311 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f311_1 = f311;
					com_ms_dll_DllLib_copy f311_2 = this;
					int f311_3 = 33;
					object[] f311_4 = new object[1];
					f311_4[0] = matchresult;
					// Fans out over several test results, carrying the original match in a
					// one-slot array.
					f311 = f311_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f311_2, f311_3, f311_4));
				}
				return f311;
			}
		}
		
		/// <summary>
		/// Builds the test for m64806. It has the same shape as z164815, but the first list element
		/// is the value of Root.m64708. The second element is the result of applying Root.z164697
		/// to the empty list, and Root.z164689 is applied to the whole list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164803(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Root.z164689).apply(env.lookupVariable(Root.m64708).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Root.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds Root.m64708 to the matched element in cframe and returns the extended frame;
		/// m64798 uses it for the last element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64804(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Root.m64708, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard as m64818, but the test comes from z164799, and 32 is passed to the
		/// GenericInternalFunction when the test returns several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64802(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f312 = null;
				// The test runs in env adjoined with the match, so the Root.z164703 binding from
				// m64800 is visible.
				f312 = z164799(env.adjoin(matchresult), globals);
				if (f312 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					f312 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				else if (f312.isSingletonStream())
					if (f312 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f312 = matchresult;
					else
						f312 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f312_1 = f312;
					com_ms_dll_DllLib_copy f312_2 = this;
					int f312_3 = 32;
					object[] f312_4 = new object[1];
					f312_4[0] = matchresult;
					f312 = f312_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f312_2, f312_3, f312_4));
				}
				return f312;
			}
		}
		
		/// <summary>
		/// Builds the test for m64802. Root.z164689 is applied to the list (value of Root.z164703,
		/// result of applying Root.z164697 to nil), in the same shape as z164815.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164799(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Root.z164689).apply(env.lookupVariable(Root.z164703).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Root.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds Root.z164703 to the matched element in cframe and returns the new frame, which
		/// z164793 passes to m64802.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64800(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Root.z164703, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard as m64818, but the test comes from m64794, and 31 is passed to the
		/// GenericInternalFunction when the test returns several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164797(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f313 = null;
				// Adjoining exposes the Root.m64558 binding from z164795 to the lookups in m64794.
				f313 = m64794(env.adjoin(matchresult), globals);
				if (f313 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					f313 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				else if (f313.isSingletonStream())
					if (f313 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f313 = matchresult;
					else
						f313 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f313_1 = f313;
					com_ms_dll_DllLib_copy f313_2 = this;
					int f313_3 = 31;
					object[] f313_4 = new object[1];
					f313_4[0] = matchresult;
					f313 = f313_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f313_2, f313_3, f313_4));
				}
				return f313;
			}
		}
		
		/// <summary>
		/// Builds the same test list as z164815. Root.z164689 is applied to (value of Root.m64558,
		/// result of applying Root.z164697 to nil), so z164797 and m64818 judge the m64558 binding
		/// in the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64794(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Root.z164689).apply(env.lookupVariable(Root.m64558).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Root.z164697).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds Root.m64558 exactly as m64816 does, and returns the extended frame for z164797 to
		/// filter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z164795(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Root.m64558, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard as m64818, but the test comes from z164789, and 30 is passed to the
		/// GenericInternalFunction when the test returns several results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m64792(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f314 = null;
				// The test runs in env adjoined with the match, so it sees the bindings the head
				// match from m64790 left in the frame.
				f314 = z164789(env.adjoin(matchresult), globals);
				if (f314 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					f314 = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				else if (f314.isSingletonStream())
					if (f314 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						f314 = matchresult;
					else
						f314 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable f314_1 = f314;
					com_ms_dll_DllLib_copy f314_2 = this;
					int f314_3 = 30;
					object[] f314_4 = new object[1];
					f314_4[0] = matchresult;
					// Fans out over several test results, carrying the original match in a
					// one-slot array.
					f314 = f314_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(f314_2, f314_3, f314_4));
				}
				return f314;
			}
		}
	}
}
