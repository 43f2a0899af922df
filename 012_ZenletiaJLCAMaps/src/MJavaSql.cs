/*
 * Three closure atoms share one body. Applying any of them binds its argument list to a pattern
 * variable, then tests the head of that list as a compound with a fixed functor and exactly two
 * arguments. On a match, the two arguments are bound in a new frame, the frame is adjoined to the
 * environment, and the value of a further variable in that extended environment is returned. When
 * the functor or arity test fails, a catch-all clause yields an empty frame and the result is the
 * empty list. The classes differ only in their method names.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom whose apply runs a two-clause match over the head of its arguments; the
	/// environment given to the constructor is the base for every lookup.
	/// </summary>
	public class java_sql_ResultSetMetaData_columnNoNulls : ClosureAtom
	{
		public  java_sql_ResultSetMetaData_columnNoNulls(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			// Binds the whole argument list to the pattern variable in an environment built on the
			// closure's own, so the dispatch method can read it back.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040,args,this.env);
			return m46014(env,globals);
		}
		public Flowable m46014(Environment env,Globals globals)
		{
			// Only the first element of the argument list is matched; later elements are ignored.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable caux = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order; KStream.theEmptyStream marks a failed match, and any
			// other result carries the bindings frame as its head.
			if((caux = m46016(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes the two bound arguments visible to the lookup that
				// follows.
				env = env.adjoin((Frame)caux.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
			}
			else if((caux = z146017(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The catch-all clause adds no bindings, so the adjoin leaves lookups unchanged
				// and the result is the empty list.
				env = env.adjoin((Frame)caux.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause: it returns the frame it is given, here PairFrame.nil, so it matches
		/// any expression.
		/// </summary>
		public Flowable z146017(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			{
				return cframe;
			}
		}
		public Flowable m46016(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The functor check returns null when the expression lacks the expected functor;
			// otherwise the list after the functor (the cdr) goes to the arity clause.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)return z146015(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z146015(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly two arguments are required: for example, (f a b) binds a and b, while (f a)
			// or (f a b c) fails with the empty stream.
			if((exp.Length() == 2))
			{
				// The first argument is bound under one symbol; the cdr step then exposes the
				// second argument for the next binding.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054,(Flowable)exp.car));
				exp = exp.cdr;
				{
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Same matching scheme as the preceding class with its own method names; the clause logic is
	/// duplicated, so an edit to one class leaves the other two unchanged.
	/// </summary>
	public class java_sql_ResultSetMetaData_columnNullable : ClosureAtom
	{
		public  java_sql_ResultSetMetaData_columnNullable(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040,args,this.env);
			return m46022(env,globals);
		}
		public Flowable m46022(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable caux = null;
			Frame cframe = PairFrame.nil;
			// If the functor-and-arity clause fails, the catch-all clause below is tried with a
			// fresh empty frame.
			if((caux = m46024(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)caux.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
			}
			else if((caux = z146025(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)caux.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z146025(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			{
				return cframe;
			}
		}
		public Flowable m46024(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)return z146023(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z146023(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Length counts the list elements after the functor, so two means two arguments.
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054,(Flowable)exp.car));
				exp = exp.cdr;
				{
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Third copy of the scheme; for a matching expression its result is whatever the environment
	/// holds for the returned variable, not a constant defined here.
	/// </summary>
	public class java_sql_ResultSetMetaData_columnNullableUnknown : ClosureAtom
	{
		public  java_sql_ResultSetMetaData_columnNullableUnknown(Environment env):base(env){}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040,args,this.env);
			return m46030(env,globals);
		}
		public Flowable m46030(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			Flowable caux = null;
			Frame cframe = PairFrame.nil;
			if((caux = m46032(expr,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)caux.getHead());
				return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062));
			}
			else if((caux = z146033(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)caux.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable z146033(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			{
				return cframe;
			}
		}
		public Flowable m46032(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The cast to Compound relies on a non-null check result being a compound expression.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null)return z146031(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		public Flowable z146031(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054,(Flowable)exp.car));
				exp = exp.cdr;
				{
					return cframe;
				}
			}
			else
			{
				// Any other arity reports failure, letting the caller fall through to the
				// catch-all clause.
				return KStream.theEmptyStream;
			}
		}
	}
}
