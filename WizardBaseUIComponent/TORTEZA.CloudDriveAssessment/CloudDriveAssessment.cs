// The cloud presenters name this namespace in their usings and use nothing from it.
namespace TORTEZA.CloudDriveAssessment
{
}
