/*
 * Numbers the kinds of physical quantity that a unit control can measure, from distance and angle
 * through to scalar. The enum is backed by int, so a member can be cast directly to the int
 * UnitType properties that the unit button, combo box and edit interfaces expose. Every member has
 * an explicit value, so reordering the lines does not change any number.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public enum JControlsUnitTypeConstants : int
	{
		/// <summary>
		/// Numbering starts at 1, so a default-initialised field of this type (0) matches no named
		/// member.
		/// </summary>
		igUnitDistance = 1,
		igUnitAngle = 2,
		igUnitMass = 3,
		igUnitTime = 4,
		igUnitTemperature = 5,
		igUnitElectricCharge = 6,
		igUnitLuminousIntensity = 7,
		igUnitAmountOfSubstance = 8,
		igUnitSolidAngle = 9,
		igUnitAngularAcceleration = 10,
		igUnitAngularMomentum = 11,
		igUnitAngularVelocity = 12,
		igUnitArea = 13,
		igUnitBodyForce = 14,
		igUnitCoefficientOfThermalExpansion = 15,
		igUnitDensity = 16,
		igUnitElectricalCapacitance = 17,
		igUnitElectricalConductance = 18,
		igUnitElectricalFieldStrength = 19,
		igUnitElectricalInductance = 20,
		igUnitElectricalPotential = 21,
		igUnitElectricalResistance = 22,
		igUnitEnergy = 23,
		igUnitEntropy = 24,
		igUnitFilmCoefficient = 25,
		igUnitForce = 26,
		igUnitForcePerArea = 27,
		igUnitForcePerDistance = 28,
		igUnitFrequency = 29,
		igUnitHeatCapacity = 30,
		igUnitHeatFluxPerArea = 31,
		igUnitHeatFluxPerDistance = 32,
		igUnitHeatSource = 33,
		igUnitIlluminance = 34,
		igUnitLinearAcceleration = 35,
		igUnitLinearPerAngular = 36,
		igUnitLinearVelocity = 37,
		igUnitLuminousFlux = 38,
		igUnitMagneticFieldStrength = 39,
		igUnitMagneticFlux = 40,
		igUnitMagneticFluxDensity = 41,
		igUnitMassFlowRate = 42,
		igUnitMassMomentOfInertia = 43,
		igUnitMassPerArea = 44,
		igUnitMassPerLength = 45,
		igUnitMomentum = 46,
		igUnitPerDistance = 47,
		igUnitPower = 48,
		igUnitQuantityOfElectricity = 49,
		igUnitRadiantIntensity = 50,
		igUnitRotationalStiffness = 51,
		igUnitSecondMomentOfArea = 52,
		igUnitThermalConductivity = 53,
		igUnitDynamicViscosity = 54,
		igUnitKinematicViscosity = 55,
		igUnitVolume = 56,
		igUnitVolumeFlowRate = 57,
		/// <summary>
		/// This is the last and highest value, 58. The readout unit constants start at 59, so the
		/// two numberings never overlap.
		/// </summary>
		igUnitScalar = 58,
	}

}
