/*
 * Recognises small s-expression shapes for a RuleAtom and turns each one into a stream of frames.
 * Each Evaluate method checks the expression against one symbol through WfeHelper and passes the
 * remaining argument list to a matching tail. The no-argument tails succeed by returning the
 * incoming frame itself, while a failed check or a leftover argument gives KStream.theEmptyStream.
 * The Epair forms evaluate their first argument with another form from this file and flatmap the
 * resulting frames through a GenericInternalFunction that holds the rest of the list. The unary
 * forms require exactly one argument and interleave one form's stream with a GenericPromise over
 * the same expression and frame.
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

namespace Zenletia.JLCA.Closures4
{
	public partial class RuleAtom : ClosureAtom
	{
		/// <summary>
		/// The checked expression replaces exp. Only a non-null result is cast to Compound and has
		/// its cdr, the part after the head, passed on. A null result never reaches the cast and
		/// yields the empty stream instead.
		/// </summary>
		public Flowable EvaluateFormA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloat)) != null) return FormATail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		/// <summary>
		/// Succeeds only when no arguments remain: nil returns the unchanged frame as the Flowable
		/// result, while a cdr with even one element gives the empty stream.
		/// </summary>
		public Flowable FormATail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		/// <summary>
		/// Same shape as EvaluateFormA, except that the head is checked against
		/// SymbolNames.DollarDouble.
		/// </summary>
		public Flowable EvaluateFormB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDouble)) != null) return FormBTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormBTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		/// <summary>
		/// The head is checked against SymbolNames.Epair, and FormCTail then needs at least one
		/// argument.
		/// </summary>
		public Flowable EvaluateFormC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null) return FormCTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		/// <summary>
		/// EvaluateFormJ, the DollarLong form, matches the first argument. Each frame it yields is
		/// fed to a GenericInternalFunction tagged 16, which carries the remaining arguments, env
		/// and globals, so the rest of the list is handled once per resulting frame. An empty list
		/// gives the empty stream before anything is evaluated.
		/// </summary>
		public Flowable FormCTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp != Compound.nil) { return ((Flowable)(EvaluateFormJ(exp.car, cframe, env, globals))).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals)); } else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Only a one-element list gets through: nil fails the first test, and a two-element list
		/// fails because its cdr is not nil.
		/// </summary>
		public Flowable EvaluateUnaryForm2(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp != Compound.nil && exp.cdr == Compound.nil) return InterleaveFormWithPromise(exp.car, cframe, env, globals); else return KStream.theEmptyStream; }


		/// <summary>
		/// fframe holds the frame that was passed in, and the promise tagged 15 receives it along
		/// with the same expression. The stream from EvaluateFormI is then interleaved with that
		/// promise.
		/// </summary>
		public Flowable InterleaveFormWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	Frame fframe = cframe;  Flowable fline = null; fline = EvaluateFormI(exp, cframe, env, globals); return ((Flowable)(fline)).interleave(new GenericPromise(this, 15, exp, fframe, env, globals)); }

		/// <summary>
		/// The Delegate methods forward unchanged to the matching Evaluate method and add no check
		/// of their own.
		/// </summary>
		public Flowable DelegateFormE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	return EvaluateFormE(exp, cframe, env, globals); }

		public Flowable DelegateFormF(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	return EvaluateFormF(exp, cframe, env, globals); }

		public Flowable DelegateFormG(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	return EvaluateFormG(exp, cframe, env, globals); }

		public Flowable DelegateFormH(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	return EvaluateFormH(exp, cframe, env, globals); }

		/// <summary>
		/// Checks SymbolNames.DollarFloat, the same symbol as EvaluateFormA, and accepts the same
		/// no-argument shape.
		/// </summary>
		public Flowable EvaluateFormE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloat)) != null) return FormETail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormETail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		public Flowable EvaluateFormF(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null) return FormFTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormFTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		public Flowable EvaluateFormG(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort)) != null) return FormGTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormGTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		public Flowable EvaluateFormH(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarChar)) != null) return FormHTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormHTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		/// <summary>
		/// This DollarByte form supplies the first stream in InterleaveFormWithPromise.
		/// </summary>
		public Flowable EvaluateFormI(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarByte)) != null) return FormITail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormITail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		/// <summary>
		/// FormCTail applies this to the first argument of an Epair form. A DollarLong form with no
		/// arguments of its own therefore passes the unchanged frame into the flatmap.
		/// </summary>
		public Flowable EvaluateFormJ(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null) return FormJTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormJTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		/// <summary>
		/// Second Epair entry point. It differs from EvaluateFormC only in the form applied to the
		/// first argument and in the function tag.
		/// </summary>
		public Flowable EvaluateFormK(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null) return ExpandFormK((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		/// <summary>
		/// Mirrors FormCTail, using EvaluateFormM, the DollarInteger form, on the first argument. A
		/// GenericInternalFunction tagged 11 carries the remaining arguments.
		/// </summary>
		public Flowable ExpandFormK(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp != Compound.nil) { return ((Flowable)(EvaluateFormM(exp.car, cframe, env, globals))).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals)); } else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Same one-argument rule as EvaluateUnaryForm2: a single expression proceeds, while nil or
		/// a two-element list gives the empty stream.
		/// </summary>
		public Flowable EvaluateUnaryAltForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp != Compound.nil && exp.cdr == Compound.nil) return InterleaveAltWithPromise(exp.car, cframe, env, globals); else return KStream.theEmptyStream; }


		/// <summary>
		/// Like InterleaveFormWithPromise, except that the first stream comes from EvaluateFormN
		/// and the promise is tagged 10.
		/// </summary>
		public Flowable InterleaveAltWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	Frame fframe = cframe;  Flowable fline = null; fline = EvaluateFormN(exp, cframe, env, globals); return ((Flowable)(fline)).interleave(new GenericPromise(this, 10, exp, fframe, env, globals)); }

		public Flowable DelegateFormP(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	return EvaluateFormP(exp, cframe, env, globals); }

		public Flowable DelegateFormO(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	return EvaluateFormO(exp, cframe, env, globals); }

		public Flowable EvaluateFormP(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarShort)) != null) return FormPTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormPTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		public Flowable EvaluateFormO(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarChar)) != null) return FormOTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormOTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		/// <summary>
		/// Checks the same DollarByte symbol as EvaluateFormI and supplies the first stream for
		/// InterleaveAltWithPromise.
		/// </summary>
		public Flowable EvaluateFormN(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarByte)) != null) return FormNTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormNTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		public Flowable EvaluateFormM(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null) return FormMTail((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		public Flowable FormMTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp == Compound.nil) return cframe; else return KStream.theEmptyStream; }

		public Flowable EvaluateFormL(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null) return ExpandFormL((((Compound)((Sexp)exp)).cdr), cframe, env, globals);  else return KStream.theEmptyStream; }


		/// <summary>
		/// ParseUnaryFormB handles the first argument here rather than a symbol form. The remaining
		/// arguments ride on a GenericInternalFunction tagged 8, which is applied to each frame
		/// that ParseUnaryFormB produces.
		/// </summary>
		public Flowable ExpandFormL(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp != Compound.nil) { return ((Flowable)(ParseUnaryFormB(exp.car, cframe, env, globals))).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals)); } else return KStream.theEmptyStream;
		}


		/// <summary>
		/// Like the unary forms above, this takes exactly one element and hands it to
		/// ParseUnaryFormA. Nil or a longer list gives the empty stream.
		/// </summary>
		public Flowable UnaryFormLTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{	if(exp != Compound.nil && exp.cdr == Compound.nil) return ParseUnaryFormA(exp.car, cframe, env, globals); else return KStream.theEmptyStream; }


	}


}
